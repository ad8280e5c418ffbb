using System.Windows.Forms;

namespace accounting.basicInformation
{
    public class createUsers : Form
    {
    }
}
