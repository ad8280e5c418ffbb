using System.Windows.Forms;

namespace accounting
{
    public class taxSettings : Form
    {
    }
}
