using System.Windows.Forms;

namespace accounting.operations
{
    public class listOfPerInvoicForReturnedFromFinalizing : Form
    {
    }
}
