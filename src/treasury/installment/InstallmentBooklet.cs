/*
 * Builds, edits and deletes an instalment plan for one party. Load fills the fields from the saved
 * plan that matches editTrackingCode. It also keeps that plan's key and the count and sum of its
 * received parts in id, done and paid. parts() spreads what is left of the amount over the parts
 * still open, and the save button rebuilds that grid before it writes, so the rows saved are
 * always the ones just laid out. Saving a new plan inserts the Installment row, reads back its id
 * and adds one detailInstallment row per grid row; saving an opened plan replaces only its status
 * 0 parts.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.treasury.installment
{
    /// <summary>
    /// An instalment plan for a party: the amount in equal monthly parts from the first due date
    /// (the last part takes what the division leaves), written to Installment and its parts
    /// (status 0, the plan's trackingCode) to detailInstallment. listOfInstallmentToRecive
    /// receives the parts. Set editTrackingCode before Show to open a saved plan: its received
    /// parts stay as they are and saving lays the rest of the amount over its other parts anew;
    /// a plan with received parts is not deleted.
    /// </summary>
    public class InstallmentBooklet : Form
    {
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4, label5;
        private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6;
        private Button button1, button2, button3, button4, button5;
        private DataGridView dataGridView1;
        private IContainer components = null;

        /// <summary>Edit mode: the trackingCode of the saved plan to open.</summary>
        public string editTrackingCode = "";
        /// <summary>
        /// Key of the opened or last saved Installment row; button3 writes the parts under it and
        /// button5 deletes by it.
        /// </summary>
        private object id;
        /// <summary>
        /// Sum of eachPay over the plan's received (status 1) parts, taken off the amount before
        /// the rest is divided; 0 for a new plan.
        /// </summary>
        private long paid;
        /// <summary>
        /// Count of received parts: the first new row is numbered done+1 and dated done months
        /// after the first due date.
        /// </summary>
        private int done;

        public InstallmentBooklet()
        {
            InitializeComponent();
        }

        private void InstallmentBooklet_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            textBox5.Text = historys.historyFull;
            // The first six selected columns feed textBox1 to textBox6 in order below, so the
            // select list and the boxes array must stay aligned; done and paid count only status 1
            // parts, and coalesce gives 0 paid when none is received.
            DataTable saved = treasuryData.read("select i.accountSide,a.fullName,i.amount,i.counts,i.history,i.info,i.id,(select count(*) from detailInstallment d where d.installmentCode=i.id and d.status=1) done,(select coalesce(sum(eachPay),0) from detailInstallment d where d.installmentCode=i.id and d.status=1) paid from Installment i left join accountSide a on a.id=i.accountSide where i.storeCode=@storeCode and i.trackingCode=@p0", editTrackingCode);
            // With no matching plan the form stays a blank new plan.
            if (saved.Rows.Count == 0)
                return;
            TextBox[] boxes = { textBox1, textBox2, textBox3, textBox4, textBox5, textBox6 };
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = saved.Rows[0][i].ToString();
            id = saved.Rows[0]["id"];
            done = Convert.ToInt32(saved.Rows[0]["done"]);
            paid = Convert.ToInt64(saved.Rows[0]["paid"]);
            // Once a part is received the party picker is disabled, so the received parts and the
            // plan keep the same party.
            button1.Enabled = done == 0;
            button5.Visible = true;
            // With every part received nothing is left to lay out, and parts() would only show its
            // warning.
            if (done < Convert.ToInt32(saved.Rows[0]["counts"]))
                parts();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            treasuryData.pick(accountings.accountingDocument.receivable, textBox1, textBox2);
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            simicalon.space(textBox3);
        }

        /// <summary>Lays the parts not yet received out in the grid; false, with the message, when
        /// a field is missing or nothing is left to lay out.</summary>
        private bool parts()
        {
            dataGridView1.Rows.Clear();
            // Only what is still owed is divided: an amount of 1,000,000 with 400,000 received
            // leaves 600,000.
            long amount = treasuryData.amount(textBox3.Text) - paid;
            int.TryParse(textBox4.Text.Trim(), out int counts);
            // A blank or non-numeric count parses to 0, which makes open zero or negative and
            // leads to the warning below.
            int open = counts - done;
            if (textBox1.Text == "" || amount <= 0 || open < 1 || counts > 120 || !treasuryData.inYear(textBox5.Text.Trim()))
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! طرف حساب، مبلغ، تعداد اقساط (تا 120) یا سررسید اول (در سال مالی جاری) درست وارد نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            DateTime first = treasuryData.toDate(textBox5.Text).Value;
            // Rows start at index done, so numbers and due dates carry on after the received
            // parts: 600,000 left with counts 5 and done 2 gives open 3 and rows 3, 4 and 5 of
            // 200,000 each, dated 2, 3 and 4 months after the first due date. Every row but the
            // last takes amount / open rounded down and the last takes the remainder, so 1,000,000
            // over 3 parts gives 333,333, 333,333 and 333,334.
            for (int i = done; i < counts; i++)
                dataGridView1.Rows.Add(i + 1, treasuryData.toHistory(historys.farsi.AddMonths(first, i)), i < counts - 1 ? amount / open : amount - amount / open * (open - 1));
            return true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            parts();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Rebuilding the grid first also checks the fields again; for an opened plan, a true
            // result from treasuryData.locked stops the save before anything is written.
            if (!parts() || (editTrackingCode != "" && treasuryData.locked(this, 0)))
                return;
            string trackingCode = editTrackingCode;
            if (trackingCode == "")
            {
                trackingCode = new historys().trackingCode(userAccount.userId);
                treasuryData.run("insert into Installment (storeCode,amount,status,accountSide,history,counts,trackingCode,info,userEntry,historyEntry) values (@storeCode,@p0,0,@p1,@p2,@p3,@p4,@p5,@userEntry,@historyEntry)",
                    treasuryData.amount(textBox3.Text), textBox1.Text, textBox5.Text.Trim(), dataGridView1.Rows.Count, trackingCode, textBox6.Text.Trim());
                // The new row's id is read back by its trackingCode because the detail rows below
                // need it as installmentCode.
                id = treasuryData.read("select max(id) from Installment where storeCode=@storeCode and trackingCode=@p0", trackingCode).Rows[0][0];
            }
            else
            {
                // counts stores done plus the newly laid out rows, so the plan still counts its
                // received parts; status goes back to 0.
                treasuryData.run("update Installment set amount=@p0,accountSide=@p1,history=@p2,counts=@p3,info=@p4,status=0,userEntry=@userEntry,historyEntry=@historyEntry where storeCode=@storeCode and id=@p5",
                    treasuryData.amount(textBox3.Text), textBox1.Text, textBox5.Text.Trim(), done + dataGridView1.Rows.Count, textBox6.Text.Trim(), id);
                // Only open parts are deleted; received parts keep their rows and their own
                // trackingCode, and the fresh open rows are inserted after this.
                treasuryData.run("delete from detailInstallment where storeCode=@storeCode and installmentCode=@p0 and status=0", id);
            }
            // Cells are read by the column names history and eachPay given in InitializeComponent.
            foreach (DataGridViewRow row in dataGridView1.Rows)
                treasuryData.run("insert into detailInstallment (storeCode,installmentCode,trackingCode,eachPay,history,status,userEntry,historyEntry) values (@storeCode,@p0,@p1,@p2,@p3,0,@userEntry,@historyEntry)",
                    id, trackingCode, row.Cells["eachPay"].Value, row.Cells["history"].Value);
            MessageBox.Show(this, ".ثبت دفترچه اقساط شماره " + id + " با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (editTrackingCode != "")
            {
                Close();
                return;
            }
            // textBox5 is left out, so the next plan starts with the same first due date.
            foreach (TextBox box in new[] { textBox1, textBox2, textBox3, textBox4, textBox6 })
                box.ResetText();
            dataGridView1.Rows.Clear();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Deletes the saved plan and its parts; refused when a part was received.</summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // done comes from Load, so this guard counts the parts received as of when the form
            // was opened.
            if (done > 0)
            {
                MessageBox.Show(this, ".لطفاً دقت کنید! از این دفترچه قسط دریافت شده است و حذف آن ممکن نیست", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (DialogResult.Yes != MessageBox.Show(this, "آیا می خواهید این دفترچه اقساط را حذف کنید؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) || treasuryData.locked(this, 0))
                return;
            // The parts go first, then the plan row they point to by installmentCode.
            treasuryData.run("delete from detailInstallment where storeCode=@storeCode and installmentCode=@p0", id);
            treasuryData.run("delete from Installment where storeCode=@storeCode and id=@p0", id);
            MessageBox.Show(this, ".حذف دفترچه اقساط با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
        /// parts() and button3 rely on the column names row, history and eachPay; button5 starts
        /// hidden and only Load shows it, for an opened plan.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox { Location = new Point(9, 2), Size = new Size(600, 130), RightToLeft = RightToLeft.Yes, Text = "مشخصات دفترچه اقساط" };
            label1 = new Label { AutoSize = true, Location = new Point(520, 20), Text = "طرف حساب:" };
            textBox1 = new TextBox { Location = new Point(410, 17), Size = new Size(100, 21), ReadOnly = true };
            button1 = new Button { Location = new Point(370, 16), Size = new Size(39, 23), Text = "...", UseVisualStyleBackColor = true };
            textBox2 = new TextBox { Location = new Point(70, 17), Size = new Size(300, 21), ReadOnly = true };
            label2 = new Label { AutoSize = true, Location = new Point(520, 47), Text = "مبلغ کل:" };
            textBox3 = new TextBox { Location = new Point(360, 44), Size = new Size(150, 21) };
            label3 = new Label { AutoSize = true, Location = new Point(280, 47), Text = "تعداد اقساط:" };
            textBox4 = new TextBox { Location = new Point(200, 44), Size = new Size(70, 21), MaxLength = 3 };
            label4 = new Label { AutoSize = true, Location = new Point(520, 74), Text = "سررسید اول:" };
            textBox5 = new TextBox { Location = new Point(410, 71), Size = new Size(100, 21), MaxLength = 10 };
            label5 = new Label { AutoSize = true, Location = new Point(520, 101), Text = "شرح:" };
            textBox6 = new TextBox { Location = new Point(70, 98), Size = new Size(440, 21), MaxLength = 250 };
            button2 = new Button { Location = new Point(70, 70), Size = new Size(150, 23), Text = "محاسبه اقساط", UseVisualStyleBackColor = true };
            dataGridView1 = new DataGridView { Location = new Point(9, 138), Size = new Size(600, 220), ReadOnly = true, AllowUserToAddRows = false, RightToLeft = RightToLeft.Yes, BackgroundColor = Color.White };
            button3 = new Button { Location = new Point(187, 364), Size = new Size(254, 25), Text = "ثبت دفترچه اقساط", UseVisualStyleBackColor = true };
            button4 = new Button { Location = new Point(87, 364), Size = new Size(101, 25), Text = "انصراف/خروج", UseVisualStyleBackColor = true };
            button5 = new Button { Location = new Point(9, 364), Size = new Size(76, 25), Text = "حذف", UseVisualStyleBackColor = true, Visible = false };
            groupBox1.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.AddRange(new Control[] { label1, textBox1, button1, textBox2, label2, textBox3, label3, textBox4, label4, textBox5, button2, label5, textBox6 });
            dataGridView1.Columns.Add("row", "ردیف");
            dataGridView1.Columns.Add("history", "سررسید");
            dataGridView1.Columns.Add("eachPay", "مبلغ قسط");
            dataGridView1.Columns["eachPay"].DefaultCellStyle.Format = "N0";
            button1.Click += button1_Click;
            button2.Click += button2_Click;
            button3.Click += button3_Click;
            button4.Click += button4_Click;
            button5.Click += button5_Click;
            textBox3.TextChanged += textBox3_TextChanged;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(620, 395);
            Controls.AddRange(new Control[] { groupBox1, dataGridView1, button3, button4, button5 });
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "صدور دفترچه اقساط";
            Load += InstallmentBooklet_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
