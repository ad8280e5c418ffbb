using System.Windows.Forms;

namespace accounting
{
    public class openedFormsAlirt : Form
    {
        public openedFormsAlirt(string[] stackValue)
        {
        }
    }
}
