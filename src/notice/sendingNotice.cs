using System.Windows.Forms;

namespace accounting.notice
{
    public class sendingNotice : Form
    {
    }
}
