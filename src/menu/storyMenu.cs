using System.Windows.Forms;

namespace accounting.menu
{
    public class storyMenu : Form
    {
    }
}
