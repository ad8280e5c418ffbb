using System.Windows.Forms;

namespace accounting.edit.transfer
{
    public class listOfTransferForEdit : Form
    {
    }
}
