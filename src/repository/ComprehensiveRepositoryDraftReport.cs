using System.Windows.Forms;

namespace accounting.repository
{
    public class ComprehensiveRepositoryDraftReport : Form
    {
    }
}
