using System.Windows.Forms;

namespace accounting.about
{
    public class aboutProduct : Form
    {
    }
}
