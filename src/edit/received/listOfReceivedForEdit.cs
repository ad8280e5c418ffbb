using System.Windows.Forms;

namespace accounting.edit.received
{
    public class listOfReceivedForEdit : Form
    {
    }
}
