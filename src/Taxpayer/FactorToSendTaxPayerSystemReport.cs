using System.Windows.Forms;

namespace accounting.Taxpayer
{
    public class FactorToSendTaxPayerSystemReport : Form
    {
    }
}
