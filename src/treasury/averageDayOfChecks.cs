/*
 * The user types amounts and due dates into an unbound grid. button1 reads each row through
 * treasuryData, stops at the first bad row, and shows the total and the average due date weighted
 * by amount.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.treasury
{
    /// <summary>
    /// The weighted average due date of the cheques entered: each due date weighs as much as
    /// its amount.
    /// </summary>
    public class averageDayOfChecks : Form
    {
        private DataGridView dataGridView1;
        private Label label1, label2;
        private TextBox textBox1, textBox2;
        private Button button1, button2;
        private IContainer components = null;

        public averageDayOfChecks()
        {
            InitializeComponent();
        }

        private void averageDayOfChecks_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // days accumulates amount times due date, with the date counted in days (possibly
            // fractional) since DateTime.MinValue.
            decimal sum = 0, days = 0;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow)
                    continue;
                long amount = treasuryData.amount(row.Cells["amount"].Value);
                DateTime? due = treasuryData.toDate(Convert.ToString(row.Cells["dueDate"].Value));
                // Amounts of zero or less and unreadable dates are rejected; the row number shown
                // to the user starts at 1.
                if (amount <= 0 || due == null)
                {
                    MessageBox.Show(this, ".لطفاً دقت کنید! مبلغ یا سررسید ردیف " + (row.Index + 1) + " درست وارد نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                sum += amount;
                // Example: 1,000 due on day D and 3,000 due on day D+40 give (1000·D +
                // 3000·(D+40)) / 4000 = D+30.
                days += amount * (decimal)due.Value.Ticks / TimeSpan.TicksPerDay;
            }
            // A grid with only its new row gives a sum of zero; nothing is shown and the division
            // below is skipped.
            if (sum == 0)
                return;
            textBox1.Text = sum.ToString("N0");
            // Math.Round on a decimal rounds halves to the even day; multiplying by TicksPerDay
            // gives midnight of that day.
            textBox2.Text = treasuryData.toHistory(new DateTime((long)Math.Round(days / sum) * TimeSpan.TicksPerDay));
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView { Location = new Point(9, 9), Size = new Size(400, 250), RightToLeft = RightToLeft.Yes, BackgroundColor = Color.White };
            label1 = new Label { AutoSize = true, Location = new Point(340, 268), Text = "جمع مبالغ:" };
            textBox1 = new TextBox { Location = new Point(210, 265), Size = new Size(120, 21), ReadOnly = true };
            label2 = new Label { AutoSize = true, Location = new Point(320, 295), Text = "راس سررسید:" };
            textBox2 = new TextBox { Location = new Point(210, 292), Size = new Size(100, 21), ReadOnly = true };
            button1 = new Button { Location = new Point(9, 264), Size = new Size(150, 25), Text = "محاسبه راس چک", UseVisualStyleBackColor = true };
            button2 = new Button { Location = new Point(9, 291), Size = new Size(150, 25), Text = "انصراف/خروج", UseVisualStyleBackColor = true };
            SuspendLayout();
            dataGridView1.Columns.Add("amount", "مبلغ چک");
            dataGridView1.Columns.Add("dueDate", "سررسید");
            dataGridView1.Columns["amount"].Width = 180;
            button1.Click += button1_Click;
            button2.Click += button2_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(418, 322);
            Controls.AddRange(new Control[] { dataGridView1, label1, textBox1, label2, textBox2, button1, button2 });
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "محاسبه راس چک";
            Load += averageDayOfChecks_Load;
            ResumeLayout(false);
        }
    }
}
