using System.Windows.Forms;

namespace accounting.establishment
{
    public class returnedEstablishmentDocuments : Form
    {
        public string sortTimeStream;
    }
}
