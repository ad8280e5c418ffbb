using System.Windows.Forms;

namespace accounting.reports
{
    public class accountSideReports : Form
    {
        public string type;
    }
}
