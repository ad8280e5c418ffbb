using System.Windows.Forms;

namespace accounting.treasury
{
    public class checkStatusRegistory : Form
    {
    }
}
