using System.Windows.Forms;

namespace accounting.edit.transferRepositoryToRepository
{
    public class listOfTransferRepositoryToRepositoryForEditing : Form
    {
    }
}
