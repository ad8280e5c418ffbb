using System.Windows.Forms;

namespace accounting.operations.income
{
    public class incomeEntry : Form
    {
    }
}
