using System.Windows.Forms;

namespace accounting.edit.peyment
{
    public class listOfPeymentForEdit : Form
    {
    }
}
