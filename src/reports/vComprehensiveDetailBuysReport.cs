using System.Windows.Forms;

namespace accounting.reports
{
    public class vComprehensiveDetailBuysReport : Form
    {
    }
}
