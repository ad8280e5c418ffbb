using System.Windows.Forms;

namespace accounting
{
    public class resetApplication : Form
    {
    }
}
