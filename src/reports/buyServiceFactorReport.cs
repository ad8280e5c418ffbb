using System.Windows.Forms;

namespace accounting.reports
{
    public class buyServiceFactorReport : Form
    {
    }
}
