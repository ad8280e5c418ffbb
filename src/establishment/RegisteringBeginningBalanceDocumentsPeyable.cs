using System.Windows.Forms;

namespace accounting.establishment
{
    public class RegisteringBeginningBalanceDocumentsPeyable : Form
    {
    }
}
