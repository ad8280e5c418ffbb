using System.Windows.Forms;

namespace accounting.production
{
    public class productionFormula : Form
    {
    }
}
