using System.Windows.Forms;

namespace accounting.operations.warehouseHandling
{
    public class ConfirmWarehouseHandling : Form
    {
    }
}
