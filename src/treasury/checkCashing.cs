using System.Windows.Forms;

namespace accounting.treasury
{
    public class checkCashing : Form
    {
    }
}
