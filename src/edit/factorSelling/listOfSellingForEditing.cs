using System.Windows.Forms;

namespace accounting.edit.factorSelling
{
    public class listOfSellingForEditing : Form
    {
    }
}
