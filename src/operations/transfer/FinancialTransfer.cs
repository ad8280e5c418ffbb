using System.Windows.Forms;

namespace accounting.operations.transfer
{
    public class FinancialTransfer : Form
    {
    }
}
