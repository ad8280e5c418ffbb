using System.Windows.Forms;

namespace accounting.repository
{
    public class repositoryDraft : Form
    {
    }
}
