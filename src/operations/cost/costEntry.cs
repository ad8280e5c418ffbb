/*
 * Records an amount paid from, or taken into, a cash box, bank account or fund against a cost
 * centre. Load fills the date and, for a saved row, the seven boxes and the payment kind. The two
 * pickers fill the centre and the payment side, and the payment side's kind is kept in
 * floatStatus. Saving validates, takes back the saved row when editing while keeping its document
 * number, registers a two-line document and inserts the costs row under the same tracking code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using accounting.accountings;
using accounting.treasury;

namespace accounting.operations.cost
{
    /// <summary>
    /// An expense against a cost centre (a floating detail of the costs heading), paid from a cash
    /// box, bank account or fund: a row of costs and its document, Dr costs [cost centre] Cr the
    /// cash box, bank or fund. incomeEntry is the same form for income, the other way round, through
    /// the protected constructor. A list sets editTrackingCode before Show to open a saved one:
    /// saving it writes it again under the same document number, deleting takes it back; both are
    /// refused when its document is confirmed or the period is closed.
    /// </summary>
    public class costEntry : Form
    {
        /// <summary>
        /// Empty for a new entry. A tracking code loads that costs row at Load, shows the delete
        /// button and makes saving replace the row.
        /// </summary>
        public string editTrackingCode = "";
        protected readonly string type, heading;
        /// <summary>
        /// The flatStatus of the chosen payment account, which payHeading maps to a heading. It
        /// stays empty until a pick succeeds or a saved row is loaded.
        /// </summary>
        private string floatStatus = "";
        protected Label label1, label2, label3, label4, label5;
        protected TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7;
        protected Button button1, button2, button3, button4, button5;
        private IContainer components = null;

        public costEntry() : this("ثبت هزینه", "cost", accountingDocument.costs, "مرکز هزینه:", "پرداخت از:")
        {
        }

        /// <param name="type">costs.type: "cost" credits the cash box, "income" debits it</param>
        /// <param name="heading">the heading of the cost centres</param>
        protected costEntry(string text, string type, string heading, string centreCaption, string payCaption)
        {
            InitializeComponent();
            // The name comes from the runtime type, so incomeEntry and costEntry keep separate
            // names.
            Name = GetType().Name;
            Text = button3.Text = text;
            this.type = type;
            this.heading = heading;
            label1.Text = centreCaption;
            label2.Text = payCaption;
        }

        /// <summary>The heading of a cash box, bank account or fund; null for other kinds.</summary>
        private static string payHeading(string floatStatus)
        {
            // For example, "1" gives the bank heading, while "2" or "" gives null, which
            // button3_Click refuses as no payment side.
            return floatStatus == "3" ? accountingDocument.cash : floatStatus == "1" ? accountingDocument.bank : floatStatus == "5" ? accountingDocument.fund : null;
        }

        private void costEntry_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            textBox6.Text = historys.historyFull;
            // The selected column order matches boxes below: costCode to textBox1 through info to
            // textBox7. floatStatus, the eighth column, is read apart.
            DataTable saved = treasuryData.read("select costCode,costTitle,payCode,payTitle,amount,history,info,floatStatus from costs where storeCode=@storeCode and trackingCode=@p0", editTrackingCode);
            // With no saved row, only the date box is filled and the form stays in new-entry mode.
            if (saved.Rows.Count == 0)
                return;
            TextBox[] boxes = { textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7 };
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = saved.Rows[0][i].ToString();
            floatStatus = saved.Rows[0]["floatStatus"].ToString();
            button4.Visible = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only a pick of flatStatus "2" (a floating detail) is taken as the centre. Any other
            // pick leaves both boxes unchanged.
            if (treasuryData.pick(heading) && accountingMenuList.flatStatus == "2")
            {
                textBox1.Text = accountingMenuList.code;
                textBox2.Text = accountingMenuList.title;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // floatStatus changes only when the pick succeeds, so a cancelled pick keeps the
            // earlier kind. Kinds other than cash, bank or fund are caught later by payHeading.
            if (treasuryData.pick("", textBox3, textBox4))
                floatStatus = accountingMenuList.flatStatus;
        }

        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            simicalon.space(textBox5);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            string message = null, history = textBox6.Text.Trim();
            // A missing or malformed amount reaches the check below as zero or less and is refused
            // there.
            long amount = treasuryData.amount(textBox5.Text);
            // The checks run in order and only the first failure is reported.
            if (textBox1.Text == "")
                message = label1.Text.TrimEnd(':') + " انتخاب نشده است";
            else if (textBox3.Text == "" || payHeading(floatStatus) == null)
                message = "صندوق، حساب بانکی یا تنخواه انتخاب نشده است";
            else if (amount <= 0)
                message = "مبلغ وارد نشده است";
            else if (!treasuryData.inYear(history))
                message = "تاریخ در سال مالی جاری نیست";
            if (message != null)
            {
                MessageBox.Show(this, ".لطفاً دقت کنید! " + message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // info joins the form caption, the centre title and the trimmed description. It is the
            // text of both document lines and of the document itself.
            string trackingCode = editTrackingCode, info = Text + " " + textBox2.Text + " " + textBox7.Text.Trim();
            int documentCode = 0;
            // When editing, the document number is read before takeBack removes the document.
            // register then gets it back, so the rewritten document keeps its number. A locked
            // document stops the save with nothing changed.
            if (trackingCode != "")
            {
                documentCode = accountingDocument.documentCodeOf(trackingCode);
                if (!takeBack(documentCode))
                    return;
            }
            else
            {
                // A new entry gets a fresh tracking code made from the user id.
                trackingCode = new historys().trackingCode(userAccount.userId);
            }
            bool cost = type == "cost";
            // For a cost of 500000, the centre heading is debited 500000 with status "2" and the
            // cash, bank or fund heading is credited 500000 with floatStatus. An income entry
            // swaps the two sides.
            documentCode = accountingDocument.register(new List<accountingDocument.line> {
                cost ? accountingDocument.debit(heading, amount, "2", textBox1.Text, textBox2.Text, info) : accountingDocument.credit(heading, amount, "2", textBox1.Text, textBox2.Text, info),
                cost ? accountingDocument.credit(payHeading(floatStatus), amount, floatStatus, textBox3.Text, textBox4.Text, info) : accountingDocument.debit(payHeading(floatStatus), amount, floatStatus, textBox3.Text, textBox4.Text, info) },
                history, info, trackingCode, "1", documentCode);
            // The row keeps the same tracking code as the document, which is how takeBack and
            // documentCodeOf find both later.
            treasuryData.run("insert into costs (storeCode,type,trackingCode,documentCode,history,costCode,costTitle,floatStatus,payCode,payTitle,amount,info,userEntry,historyEntry) values (@storeCode,@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@userEntry,@historyEntry)",
                type, trackingCode, documentCode, history, textBox1.Text, textBox2.Text, floatStatus, textBox3.Text, textBox4.Text, amount, textBox7.Text.Trim());
            MessageBox.Show(this, "." + Text + " با موفقیت انجام شد. شماره سند: " + documentCode, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // An edit closes after saving. A new entry keeps the centre, payment side and date for
            // the next one and clears only the amount and the description.
            if (editTrackingCode != "")
            {
                Close();
                return;
            }
            textBox5.ResetText();
            textBox7.ResetText();
        }

        /// <summary>Takes back the record being edited, unless its document is confirmed or the
        /// period is closed.</summary>
        private bool takeBack(int documentCode)
        {
            // Nothing is deleted when treasuryData.locked reports the document as locked.
            if (treasuryData.locked(this, documentCode))
                return false;
            // With table "costs", factorForm.takeBack removes stock movements, notes and the
            // document found by the tracking code, then deletes the costs and factors rows under
            // that code.
            factorForm.takeBack(editTrackingCode, "costs");
            return true;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The Yes answer is checked first, so takeBack runs only after confirmation, and Close
            // only when takeBack succeeds.
            if (DialogResult.Yes == MessageBox.Show(this, "آیا می خواهید این ردیف را حذف کنید؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) && takeBack(accountingDocument.documentCodeOf(editTrackingCode)))
            {
                MessageBox.Show(this, ".حذف با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }

        private void button5_Click(object sender, EventArgs e)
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
            label1 = new Label { AutoSize = true, Location = new Point(520, 15) };
            textBox1 = new TextBox { Location = new Point(410, 12), Size = new Size(100, 21), ReadOnly = true };
            button1 = new Button { Location = new Point(370, 11), Size = new Size(39, 23), Text = "...", UseVisualStyleBackColor = true };
            textBox2 = new TextBox { Location = new Point(70, 12), Size = new Size(300, 21), ReadOnly = true };
            label2 = new Label { AutoSize = true, Location = new Point(520, 42) };
            textBox3 = new TextBox { Location = new Point(410, 39), Size = new Size(100, 21), ReadOnly = true };
            button2 = new Button { Location = new Point(370, 38), Size = new Size(39, 23), Text = "...", UseVisualStyleBackColor = true };
            textBox4 = new TextBox { Location = new Point(70, 39), Size = new Size(300, 21), ReadOnly = true };
            label3 = new Label { AutoSize = true, Location = new Point(520, 69), Text = "مبلغ:" };
            textBox5 = new TextBox { Location = new Point(360, 66), Size = new Size(150, 21) };
            label4 = new Label { AutoSize = true, Location = new Point(300, 69), Text = "تاریخ:" };
            textBox6 = new TextBox { Location = new Point(190, 66), Size = new Size(100, 21), MaxLength = 10 };
            label5 = new Label { AutoSize = true, Location = new Point(520, 96), Text = "شرح:" };
            textBox7 = new TextBox { Location = new Point(70, 93), Size = new Size(440, 50), MaxLength = 200, Multiline = true };
            button3 = new Button { Location = new Point(187, 152), Size = new Size(254, 25), UseVisualStyleBackColor = true };
            button4 = new Button { Location = new Point(440, 152), Size = new Size(76, 25), Text = "حذف", UseVisualStyleBackColor = true, Visible = false };
            button5 = new Button { Location = new Point(87, 152), Size = new Size(101, 25), Text = "انصراف/خروج", UseVisualStyleBackColor = true };
            SuspendLayout();
            button1.Click += button1_Click;
            button2.Click += button2_Click;
            button3.Click += button3_Click;
            button4.Click += button4_Click;
            button5.Click += button5_Click;
            textBox5.TextChanged += textBox5_TextChanged;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(620, 185);
            Controls.AddRange(new Control[] { label1, textBox1, button1, textBox2, label2, textBox3, button2, textBox4, label3, textBox5, label4, textBox6, label5, textBox7, button3, button4, button5 });
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Load += costEntry_Load;
            ResumeLayout(false);
        }
    }
}
