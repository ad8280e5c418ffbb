using System.Windows.Forms;

namespace accounting.reports
{
    public class cashsRemainingReport : Form
    {
    }
}
