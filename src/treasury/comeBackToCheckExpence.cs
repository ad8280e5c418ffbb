using System.Windows.Forms;

namespace accounting.treasury
{
    public class comeBackToCheckExpence : Form
    {
    }
}
