/*
 * The dialog runs the pricing pass from button1, reports the result in a message box and then
 * closes. Its protected constructor lets a derived dialog reuse the layout with the date boxes
 * shown and supply its own run. run reads every movement once and keeps its running state only in
 * local dictionaries. For each changed row it writes twice: first the old cost into costOfRuns,
 * then the new one into costOfCommodity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using accounting.treasury;

namespace accounting.accountings
{
    /// <summary>
    /// Automatic cost pricing: walks the store's stock movements (costOfCommodity) in
    /// sortTimeStream order and carries, for each goods in each warehouse, its moving-average
    /// cost: an entry is priced at its own fee (the entry of a transfer at the cost its exit was
    /// priced at) and moves the average; an exit is priced at the average. The unit cost goes
    /// into costOF; the rows a run changed and their costOF before are kept under the run's number
    /// (costOfRuns), so that costOfListForDelete can undo it. GetOfCostOfCommodityAccounting_message
    /// is the same dialog, with a date range, for the cost-of-goods-sold document.
    /// </summary>
    public class GetOfCostOfCommodity_message : Form
    {
        protected Label label1, label2, label3;
        protected TextBox textBox1, textBox2;
        protected ProgressBar progressBar1;
        protected Button button1, button2;
        private IContainer components = null;

        public GetOfCostOfCommodity_message() : this("سیستم بهایابی خودکار", "بهای تمام شده همه گردش های کالا به ترتیب زمان و به روش میانگین موزون متحرک محاسبه می شود", false)
        {
        }

        protected GetOfCostOfCommodity_message(string text, string explanation, bool dates)
        {
            InitializeComponent();
            Name = GetType().Name;
            Text = text;
            label1.Text = explanation;
            // The default constructor hides the date boxes, although Load still fills them.
            label2.Visible = label3.Visible = textBox1.Visible = textBox2.Visible = dates;
        }

        private void GetOfCostOfCommodity_message_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            textBox1.Text = FinancialYear.beginHistoryOfFinancialYear;
            textBox2.Text = FinancialYear.endHistoryOffFinancialYear;
        }

        protected void message(string text, bool done = false)
        {
            // When done is true the message gets the Asterisk icon, otherwise Hand.
            MessageBox.Show(this, "." + text, "پیام برنامه", MessageBoxButtons.OK, done ? MessageBoxIcon.Asterisk : MessageBoxIcon.Hand);
        }

        /// <summary>The number of the last pricing run, 0 before the first.</summary>
        public static int lastRun()
        {
            // coalesce turns an empty costOfRuns into 0, so the first run is numbered 1.
            return Convert.ToInt32(treasuryData.read("select coalesce(max(runCode),0) from costOfRuns where storeCode=@storeCode").Rows[0][0]);
        }

        /// <summary>Prices every movement and says how many rows changed.</summary>
        protected virtual void run()
        {
            // Ties in sortTimeStream are broken by id, so repeating a run prices rows in the same
            // order.
            DataTable rows = treasuryData.read("select id,repository,Commodity,trackingCode,movementType,counts,fee,costOF from costOfCommodity where storeCode=@storeCode order by sortTimeStream,id");
            // Each "repository|Commodity" key holds [quantity held, total value, average cost].
            Dictionary<string, double[]> stock = new Dictionary<string, double[]>();
            // For each "trackingCode|Commodity" key, this keeps the cost at which the latest exit
            // with that key was priced.
            Dictionary<string, double> exits = new Dictionary<string, double>();
            int runCode = lastRun() + 1, changed = 0;
            // The maximum is one more than the row count, so the single increment per row never
            // passes it.
            progressBar1.Maximum = rows.Rows.Count + 1;
            foreach (DataRow row in rows.Rows)
            {
                progressBar1.Value++;
                string key = row["repository"] + "|" + row["Commodity"], transfer = row["trackingCode"] + "|" + row["Commodity"];
                double counts = Convert.ToDouble(row["counts"]), fee = Convert.ToDouble(row["fee"]);
                double[] held;
                if (!stock.TryGetValue(key, out held))
                    stock[key] = held = new double[3];
                // Every negative count is an exit priced at the current average, and that price is
                // recorded for a transfer entry that comes later.
                if (counts < 0)
                    fee = exits[transfer] = held[2];
                else if (row["movementType"].ToString() == "transfer" && exits.ContainsKey(transfer))
                    fee = exits[transfer];
                // Example: 10 at 100 and then 10 at 130 give 20, 2300 and an average of 115; an
                // exit of 5 is priced at 115, leaving 15, 1725 and still 115.
                held[0] += counts;
                held[1] += counts * fee;
                // At zero or negative quantity the average is kept, unless the row is an entry,
                // which then sets the average to its fee.
                if (held[0] > 0)
                    held[2] = held[1] / held[0];
                else if (counts > 0)
                    held[2] = fee;
                // A null costOF counts as 0, and rows within 0.000001 of their new price are
                // neither logged nor updated.
                double old = row["costOF"] == DBNull.Value ? 0 : Convert.ToDouble(row["costOF"]);
                if (Math.Abs(old - fee) < 0.000001)
                    continue;
                // The old value is saved before it is overwritten, since undoing the run depends
                // on this saved value.
                treasuryData.run("insert into costOfRuns (storeCode,runCode,costOfId,costOF,userEntry,historyEntry) values (@storeCode,@p0,@p1,@p2,@userEntry,@historyEntry)", runCode, row["id"], old);
                treasuryData.run("update costOfCommodity set costOF=@p0 where id=@p1", fee, row["id"]);
                changed++;
            }
            // When nothing changed, no row carries runCode, so the previous run's number is
            // reported.
            message(string.Format("بهایابی شماره {0} انجام شد: بهای تمام شده {1} ردیف از {2} ردیف گردش کالا تغییر کرد", changed > 0 ? runCode : runCode - 1, changed, rows.Rows.Count), true);
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The finally block restores the cursor even when run throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                run();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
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
            label1 = new Label { Location = new Point(12, 12), Size = new Size(436, 40), TextAlign = ContentAlignment.MiddleRight };
            label2 = new Label { AutoSize = true, Location = new Point(390, 63), Text = "از تاریخ:" };
            textBox1 = new TextBox { Location = new Point(290, 60), Size = new Size(90, 21), MaxLength = 10 };
            label3 = new Label { AutoSize = true, Location = new Point(230, 63), Text = "تا تاریخ:" };
            textBox2 = new TextBox { Location = new Point(130, 60), Size = new Size(90, 21), MaxLength = 10 };
            progressBar1 = new ProgressBar { Location = new Point(12, 90), Size = new Size(436, 18) };
            button1 = new Button { Location = new Point(328, 116), Size = new Size(120, 25), Text = "شروع", UseVisualStyleBackColor = true };
            button2 = new Button { Location = new Point(200, 116), Size = new Size(120, 25), Text = "انصراف/خروج", UseVisualStyleBackColor = true };
            SuspendLayout();
            button1.Click += button1_Click;
            button2.Click += button2_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(460, 150);
            Controls.AddRange(new Control[] { label1, label2, textBox1, label3, textBox2, progressBar1, button1, button2 });
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Load += GetOfCostOfCommodity_message_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
