using System.Windows.Forms;

namespace accounting.budget
{
    public class budgetAllocation : Form
    {
    }
}
