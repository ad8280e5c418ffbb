using System.Windows.Forms;

namespace accounting.Taxpayer
{
    public class listOfReturnedFactorToSendTaxPayerSystem : Form
    {
    }
}
