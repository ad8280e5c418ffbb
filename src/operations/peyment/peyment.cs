using System.Windows.Forms;

namespace accounting.operations.peyment
{
    public class peyment : Form
    {
    }
}
