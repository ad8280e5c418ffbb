using System.Windows.Forms;

namespace accounting
{
    public class login : Form
    {
    }
}
