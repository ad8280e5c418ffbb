using System.Windows.Forms;

namespace accounting.edit.incoming
{
    public class listOfIncomingForEditing : Form
    {
    }
}
