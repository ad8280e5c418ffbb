using System.Windows.Forms;

namespace accounting.edit.factorShoppingService
{
    public class listOfServiceShoppingForEditing : Form
    {
    }
}
