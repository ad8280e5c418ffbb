using System.Windows.Forms;

namespace accounting.operations.warehouseHandling
{
    public class warehouseHandlingEntry : Form
    {
    }
}
