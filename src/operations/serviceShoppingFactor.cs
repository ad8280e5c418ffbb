using System.Windows.Forms;

namespace accounting.operations
{
    public class serviceShoppingFactor : Form
    {
    }
}
