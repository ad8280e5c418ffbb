/*
 * Offers six groups of tables in checkedListBox1 and, after a confirmation, deletes the rows of
 * every table in each ticked group together with that table's row in idNumbers. groupTables is
 * indexed by the ticked positions, so the list items in InitializeComponent and the arrays must
 * keep the same order and count. All statements run on the shared data.con, which is opened once
 * before the loop and closed after it.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.settings
{
    /// <summary>
    /// Empties the tables of the groups the user ticks, in the current financial year's catalog,
    /// and drops their id counters so that numbering starts again.
    /// </summary>
    public class resetSomeTables : Form
    {
        private GroupBox groupBox1;

        private CheckedListBox checkedListBox1;

        private Button button1;

        private Button button2;

        private IContainer components = null;

        // One entry per line of checkedListBox1, in the same order: the headers and the lines of
        // what the line names. factors holds every kind of invoice; the purchase group empties
        // only its purchases and purchase returns.
        private static readonly string[][] groupTables =
        {
            new[] { "commodity", "middleCommodityAndRepositoryAndCount", "costOfCommodity", "repositoryClosed" },
            new[] { "factors", "detileBuyFactor", "detileBuyFactorReturned", "Installment", "detailInstallment" },
            new[] { "production", "detailProductionRecent", "detailProduction" },
            new[] { "receivedFromAccountSide", "peymentFromAccountSide", "financialTransfer", "checkStatusDetailsPeyment", "receivedCheckFromAccountSide", "receivedCheckFromAccountSideRecent", "bankTransferReceiptFromAccountSide", "bankTransferReceiptFromAccountSideRecent", "peymentCheckFromAccountSide", "peymentCheckFromAccountSideRecent", "peymentBankTransferReceiptFromAccountSide", "peymentBankTransferReceiptFromAccountSideRecent", "checkStatusDetailsRecevid" },
            new[] { "detailDocumentAccounting", "costOfDocument", "establishmentDocument", "documentsClosed", "accountingRecentClosed" },
            new[] { "RegisteringBeginningBalanceAccountsFund", "RegisteringBeginningBalanceAccountsCash" }
        };

        public resetSomeTables()
        {
            InitializeComponent();
        }

        private void resetSomeTables_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With nothing ticked a warning shows and no SQL runs.
            if (checkedListBox1.CheckedIndices.Count == 0)
            {
                MessageBox.Show(this, ".لطفاً جداولی را که باید ریست شوند انتخاب کنید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // No is the default button, so Enter alone deletes nothing.
            if (DialogResult.Yes != MessageBox.Show(this, " آیا می خواهید همه اطلاعات جداول انتخاب شده حذف شود ؟ این کار برگشت پذیر نیست", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign))
            {
                return;
            }
            data.open();
            // CheckedIndices lists the ticked positions in list order, so groups are emptied top
            // to bottom; a list line without a matching array would throw
            // IndexOutOfRangeException.
            foreach (int index in checkedListBox1.CheckedIndices)
            {
                foreach (string table in groupTables[index])
                {
                    // Table names come only from groupTables and are bracketed; factors loses only
                    // its rows of type buy or buyReturned, while every other table loses all its
                    // rows.
                    data.com = new SqlCommand("delete from [" + table + "]" + (table == "factors" ? " where type in ('buy','buyReturned')" : ""), data.con);
                    data.com.ExecuteNonQuery();
                    // The counter row goes for every listed table, factors included, even though
                    // factors keeps its other invoice types.
                    data.com = new SqlCommand("delete from idNumbers where tableName=@tableName", data.con);
                    data.com.Parameters.AddWithValue("@tableName", table);
                    data.com.ExecuteNonQuery();
                }
            }
            data.close();
            MessageBox.Show(this, ".ریست جداول انتخاب شده با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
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

        /// <summary>
        /// CheckOnClick makes one click tick a line instead of first selecting it.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            checkedListBox1 = new CheckedListBox();
            button1 = new Button();
            button2 = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.Add(checkedListBox1);
            groupBox1.Location = new Point(9, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.RightToLeft = RightToLeft.Yes;
            groupBox1.Size = new Size(400, 150);
            groupBox1.TabStop = false;
            groupBox1.Text = "جداولی که اطلاعات آنها حذف شود";
            checkedListBox1.BorderStyle = BorderStyle.None;
            checkedListBox1.CheckOnClick = true;
            checkedListBox1.Items.AddRange(new object[] { "کالا ها و موجودی انبار", "فاکتور های خرید و برگشت از خرید و اقساط", "تولید", "خزانه داری: چک ها و انتقالی ها", "اسناد حسابداری", "مانده های اول دوره صندوق و تنخواه" });
            checkedListBox1.Location = new Point(10, 20);
            checkedListBox1.Name = "checkedListBox1";
            checkedListBox1.Size = new Size(380, 120);
            checkedListBox1.TabIndex = 0;
            button1.Location = new Point(157, 158);
            button1.Name = "button1";
            button1.Size = new Size(252, 25);
            button1.TabIndex = 1;
            button1.Text = "ریست جداول انتخاب شده";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            button2.Location = new Point(9, 158);
            button2.Name = "button2";
            button2.Size = new Size(101, 25);
            button2.TabIndex = 2;
            button2.Text = "انصراف/خروج";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(418, 192);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "resetSomeTables";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ریست جداول برنامه";
            Load += resetSomeTables_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
