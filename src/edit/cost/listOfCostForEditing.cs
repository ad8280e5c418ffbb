using System.Windows.Forms;

namespace accounting.edit.cost
{
    public class listOfCostForEditing : Form
    {
    }
}
