using System.Windows.Forms;

namespace accounting
{
    public class horizontalMenu : Form
    {
    }
}
