using System.Windows.Forms;

namespace accounting.operations.received
{
    public class received : Form
    {
    }
}
