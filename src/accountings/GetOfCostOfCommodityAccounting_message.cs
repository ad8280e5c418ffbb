using System.Windows.Forms;

namespace accounting.accountings
{
    public class GetOfCostOfCommodityAccounting_message : Form
    {
    }
}
