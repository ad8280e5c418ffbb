using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using accounting.reports;

namespace accounting.accountings
{
    /// <summary>
    /// A list whose chosen rows (several at once) one button marks: update runs for each with @p0
    /// the line chosen in comboBox1 (lists that have lines) and @p1 the row's key, its first
    /// column. The lists of accounting documents (memo, to confirm, to undo a confirmation,
    /// confirmed) and the allocation of headings to the statements' lines derive from it. A
    /// double-click on a document's row opens the document.
    /// </summary>
    public class markList : reportForm
    {
        protected Button button4;
        protected ComboBox comboBox1;
        private readonly string update, done, key;

        /// <summary>One row per document of the store that meets condition, filtered by number
        /// and date range.</summary>
        protected static string documents(string condition)
        {
            return "select documentCode,history,documentInfo,sum(debtor) as amount,generateStatus,confirmStatus from detailDocumentAccounting where storeCode=@storeCode and history between @fromHistory and @toHistory and (@filter='' or cast(documentCode as nvarchar(20))=@filter) and " + condition + " group by documentCode,history,documentInfo,generateStatus,confirmStatus order by documentCode";
        }

        protected static readonly string[] documentHeaders = { "documentCode", "شماره سند", "history", "تاریخ", "documentInfo", "شرح سند", "amount", "مبلغ سند", "generateStatus", "صدور (۰ دستی، ۱ عملیات)" };

        protected markList(string text, string condition, string button = null, string update = null, string done = null)
            : this(text, documents(condition), "شماره سند:", true, button, update, done, null, documentHeaders)
        {
            sumColumns = new[] { "amount" };
        }

        /// <param name="button">caption of the marking button; null for a list without one</param>
        /// <param name="done">message shown after the marking</param>
        /// <param name="lines">choices of comboBox1; null for none</param>
        protected markList(string text, string query, string filterCaption, bool dates, string button, string update, string done, string[] lines, params string[] headers)
            : base(text, query, filterCaption, dates, new string[0], headers)
        {
            this.update = update;
            this.done = done;
            key = headers[0];
            if (button != null)
                InitializeComponent(button, lines);
        }

        protected override void pick(DataGridViewRow row)
        {
            if (key == "documentCode")
            {
                accountingDocumentRegistration.open(this, Convert.ToInt32(row.Cells[key].Value));
                grid();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0 || comboBox1 != null && comboBox1.SelectedIndex < 0)
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! رکوردی انتخاب نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int marked = 0;
            foreach (DataGridViewRow row in dataGridView1.SelectedRows.Cast<DataGridViewRow>().ToList())
                if (mark(row))
                    marked++;
            MessageBox.Show(this, string.Format(done, marked), "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            grid();
        }

        /// <summary>Marks one chosen row; a list whose marking is more than update overrides it.
        /// done may show the number marked as {0}.</summary>
        protected virtual bool mark(DataGridViewRow row)
        {
            table(update, comboBox1 == null ? "" : comboBox1.Text, row.Cells[key].Value.ToString());
            return true;
        }

        private void InitializeComponent(string button, string[] lines)
        {
            button4 = new Button();
            button4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Placed beside button3, which the form has already scaled to its font.
            button4.Location = new Point(2 * button3.Left - button2.Left, button3.Top);
            button4.Name = "button4";
            button4.Size = button3.Size;
            button4.Text = button;
            button4.UseVisualStyleBackColor = true;
            button4.Click += button4_Click;
            Controls.Add(button4);
            if (lines == null)
                return;
            comboBox1 = new ComboBox();
            comboBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Location = new Point(button4.Left - 186, button3.Top + 2);
            comboBox1.Name = "comboBox1";
            comboBox1.RightToLeft = RightToLeft.Yes;
            comboBox1.Size = new Size(180, 21);
            comboBox1.Items.AddRange(lines);
            Controls.Add(comboBox1);
        }
    }
}
