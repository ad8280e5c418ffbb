using System.Windows.Forms;

namespace accounting.production
{
    public class detailcommodityRowInFormulaForm : Form
    {
        public TextBox textBox7 = new TextBox(), textBox8 = new TextBox(), textBox10 = new TextBox(), textBox32 = new TextBox(), textBox26 = new TextBox();
        public ComboBox comboBox8 = new ComboBox(), comboBox9 = new ComboBox(), comboBox11 = new ComboBox();
    }
}
