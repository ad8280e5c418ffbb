using System.Windows.Forms;

namespace accounting.basicInformation
{
    public class bank : Form
    {
    }
}
