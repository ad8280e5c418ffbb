using System.Windows.Forms;

namespace accounting
{
    public class reciveCheckNotive : Form
    {
    }
}
