using System.Windows.Forms;

namespace accounting
{
    public class searchBar : Form
    {
    }
}
