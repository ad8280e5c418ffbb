using System.Windows.Forms;

namespace accounting.settings
{
    public class settingServer : Form
    {
    }
}
