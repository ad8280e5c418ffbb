using System.Windows.Forms;

namespace accounting.production
{
    public class listOfProductionWithFormula : Form
    {
    }
}
