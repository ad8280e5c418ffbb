using System.Windows.Forms;

namespace accounting.edit.factorReturnFormShopping
{
    public class listOfReturnFormShoppingForEdit : Form
    {
    }
}
