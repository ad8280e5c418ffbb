using System.Windows.Forms;

namespace accounting.production
{
    public class listOfGetCostOfProductionForEdit : Form
    {
    }
}
