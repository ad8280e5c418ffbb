using System.Windows.Forms;

namespace accounting.userManagement
{
    public class resetUserPassword : Form
    {
    }
}
