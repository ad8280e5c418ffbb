using System.Windows.Forms;

namespace accounting.settings
{
    public class restoreDataBase : Form
    {
    }
}
