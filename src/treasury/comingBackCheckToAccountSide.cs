using System.Windows.Forms;

namespace accounting.treasury
{
    public class comingBackCheckToAccountSide : Form
    {
    }
}
