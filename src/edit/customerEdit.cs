using System.Windows.Forms;

namespace accounting.edit
{
    public class customerEdit : Form
    {
    }
}
