using System.Windows.Forms;

namespace accounting.establishment
{
    public class RegisteringBeginningBalanceAccountsPeyable : Form
    {
    }
}
