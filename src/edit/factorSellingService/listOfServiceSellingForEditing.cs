using System.Windows.Forms;

namespace accounting.edit.factorSellingService
{
    public class listOfServiceSellingForEditing : Form
    {
    }
}
