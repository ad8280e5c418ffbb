using System.Windows.Forms;

namespace accounting.edit.installment
{
    public class listOfInstallment : Form
    {
    }
}
