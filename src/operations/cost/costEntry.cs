using System.Windows.Forms;

namespace accounting.operations.cost
{
    public class costEntry : Form
    {
    }
}
