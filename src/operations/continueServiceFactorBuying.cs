using System.Windows.Forms;

namespace accounting.operations
{
    public class continueServiceFactorBuying : Form
    {
    }
}
