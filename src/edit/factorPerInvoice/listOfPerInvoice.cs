using System.Windows.Forms;

namespace accounting.edit.factorPerInvoice
{
    public class listOfPerInvoice : Form
    {
    }
}
