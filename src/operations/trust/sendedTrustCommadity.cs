using System.Windows.Forms;

namespace accounting.operations.trust
{
    public class sendedTrustCommadity : Form
    {
    }
}
