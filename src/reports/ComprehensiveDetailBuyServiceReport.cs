using System.Windows.Forms;

namespace accounting.reports
{
    public class ComprehensiveDetailBuyServiceReport : Form
    {
    }
}
