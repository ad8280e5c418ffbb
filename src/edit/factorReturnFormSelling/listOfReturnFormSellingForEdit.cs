using System.Windows.Forms;

namespace accounting.edit.factorReturnFormSelling
{
    public class listOfReturnFormSellingForEdit : Form
    {
    }
}
