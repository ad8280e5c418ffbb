using System.Windows.Forms;

namespace accounting
{
    public class analogClock : Form
    {
    }
}
