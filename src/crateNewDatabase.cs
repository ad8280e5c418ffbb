using System.Windows.Forms;

namespace accounting
{
    public class crateNewDatabase : Form
    {
    }
}
