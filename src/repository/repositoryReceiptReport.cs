using System.Windows.Forms;

namespace accounting.repository
{
    public class repositoryReceiptReport : Form
    {
    }
}
