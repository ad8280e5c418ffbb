using System.Windows.Forms;

namespace accounting
{
    public class menus : Form
    {
        public Button button1 = new Button(), button13 = new Button(), button19 = new Button(), button25 = new Button(), button34 = new Button(), button49 = new Button(), button50 = new Button(), button60 = new Button(), button71 = new Button();
    }
}
