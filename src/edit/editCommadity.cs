using System.Windows.Forms;

namespace accounting.edit
{
    public class editCommadity : Form
    {
    }
}
