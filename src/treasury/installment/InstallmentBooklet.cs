using System.Windows.Forms;

namespace accounting.treasury.installment
{
    public class InstallmentBooklet : Form
    {
    }
}
