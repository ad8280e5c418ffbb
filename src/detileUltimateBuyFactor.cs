using System.Windows.Forms;

namespace accounting
{
    public class detileUltimateBuyFactor : Form
    {
        public string type, commodityCode, code, history;
    }
}
