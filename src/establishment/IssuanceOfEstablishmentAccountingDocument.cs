using System.Windows.Forms;

namespace accounting.establishment
{
    public class IssuanceOfEstablishmentAccountingDocument : Form
    {
    }
}
