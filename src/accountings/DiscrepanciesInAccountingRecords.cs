using System.Windows.Forms;

namespace accounting.accountings
{
    public class DiscrepanciesInAccountingRecords : Form
    {
    }
}
