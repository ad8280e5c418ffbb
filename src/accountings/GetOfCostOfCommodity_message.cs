using System.Windows.Forms;

namespace accounting.accountings
{
    public class GetOfCostOfCommodity_message : Form
    {
    }
}
