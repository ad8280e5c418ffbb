using System.Windows.Forms;

namespace accounting.accountings
{
    public class costOfDocumentListForDelete : Form
    {
    }
}
