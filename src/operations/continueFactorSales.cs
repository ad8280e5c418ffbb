using System.Windows.Forms;

namespace accounting.operations
{
    public class continueFactorSales : Form
    {
    }
}
