using System.Windows.Forms;

namespace accounting.establishment
{
    public class listOfBeginningBalanceAccountsFund : Form
    {
        public string status;
    }
}
