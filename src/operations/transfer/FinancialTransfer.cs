/*
 * A form for entering, editing and deleting one money transfer between two cash boxes, bank
 * accounts or funds. Each side is chosen by a picker that fills its code box, its title box and a
 * kind code in floats. Saving checks the entry, then registers a balanced two-line accounting
 * document and writes the matching financialTransfer row under one tracking code. When
 * editTrackingCode points to a saved transfer, Load fills the form from it, and saving or deleting
 * first takes back the old document and row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using accounting.accountings;
using accounting.treasury;

namespace accounting.operations.transfer
{
    /// <summary>
    /// Moves money from one cash box, bank account or fund to another: a row of
    /// financialTransfer and its document (Dr the receiving one, Cr the giving one). A list sets
    /// editTrackingCode before Show to open a saved transfer; saving it writes it again under the
    /// same document number, deleting takes it back.
    /// </summary>
    public class FinancialTransfer : Form
    {
        /// <summary>
        /// Empty for a new transfer; a caller sets it before Show to edit, and it stays fixed while
        /// the form is open.
        /// </summary>
        public string editTrackingCode = "";
        /// <summary>
        /// Kind code of the source side ([0]) and the destination side ([1]); heading maps each one
        /// to an account heading.
        /// </summary>
        private readonly string[] floats = { "", "" };
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4, label5;
        private TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7;
        private Button button1, button2, button3, button4, button5;
        private IContainer components = null;

        public FinancialTransfer()
        {
            InitializeComponent();
        }

        /// <summary>The heading of a cash box, bank account or fund; null for other kinds.</summary>
        private static string heading(string floatStatus)
        {
            // For example, "3" gives the cash heading, "1" the bank heading and "5" the fund
            // heading; any other code gives null, which the save check rejects.
            return floatStatus == "3" ? accountingDocument.cash : floatStatus == "1" ? accountingDocument.bank : floatStatus == "5" ? accountingDocument.fund : null;
        }

        private void FinancialTransfer_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            // The date defaults to historys.historyFull, and a saved transfer overwrites it below.
            textBox6.Text = historys.historyFull;
            DataTable saved = treasuryData.read("select fromCode,fromTitle,toCode,toTitle,amount,history,info,fromFloat,toFloat from financialTransfer where storeCode=@storeCode and trackingCode=@p0", editTrackingCode);
            if (saved.Rows.Count == 0)
                return;
            // The order of these boxes follows the column order of the select above: fromCode goes
            // to textBox1, fromTitle to textBox2, toCode to textBox3, toTitle to textBox4, amount
            // to textBox5, history to textBox6 and info to textBox7.
            TextBox[] boxes = { textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7 };
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = saved.Rows[0][i].ToString();
            floats[0] = saved.Rows[0]["fromFloat"].ToString();
            floats[1] = saved.Rows[0]["toFloat"].ToString();
            button3.Text = "ویرایش انتقال";
            button4.Visible = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both picker buttons share this handler; button1 picks the source (side 0) and
            // button2 the destination (side 1). The kind code changes only when pick returns true,
            // so a cancelled pick keeps the earlier choice.
            int side = sender == button1 ? 0 : 1;
            if (treasuryData.pick("", side == 0 ? textBox1 : textBox3, side == 0 ? textBox2 : textBox4))
                floats[side] = accountingMenuList.flatStatus;
        }

        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change to the amount box, including the fill done in Load.
            simicalon.space(textBox5);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            string message = null, history = textBox6.Text.Trim();
            long amount = treasuryData.amount(textBox5.Text);
            // The checks run in order and only the first failing one is reported. The same-side
            // check needs both the kind and the code to match, so the same code used as a bank and
            // as a cash box still passes.
            if (textBox1.Text == "" || textBox3.Text == "")
                message = "مبدا و مقصد انتقال انتخاب نشده است";
            else if (heading(floats[0]) == null || heading(floats[1]) == null)
                message = "مبدا و مقصد انتقال باید صندوق، حساب بانکی یا تنخواه باشد";
            else if (floats[0] == floats[1] && textBox1.Text == textBox3.Text)
                message = "مبدا و مقصد انتقال یکی است";
            else if (amount <= 0)
                message = "مبلغ انتقال وارد نشده است";
            else if (!treasuryData.inYear(history))
                message = "تاریخ در سال مالی جاری نیست";
            if (message != null)
            {
                MessageBox.Show(this, ".لطفاً دقت کنید! " + message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The generated text "from X to Y" plus the description goes onto the document and
            // both of its lines, while the financialTransfer row keeps only the description.
            string trackingCode = editTrackingCode, info = "انتقال از " + textBox2.Text + " به " + textBox4.Text + " " + textBox7.Text.Trim();
            int documentCode = 0;
            // When editing, the old document number is kept and the old document and row are
            // removed first; if takeBack refuses, nothing is changed and saving stops.
            if (trackingCode != "")
            {
                documentCode = accountingDocument.documentCodeOf(trackingCode);
                if (!takeBack(documentCode))
                    return;
            }
            else
            {
                trackingCode = new historys().trackingCode(userAccount.userId);
            }
            // Debit goes to the destination and credit to the source for the same amount, so the
            // document balances. Passing the kept documentCode reuses that number when editing.
            documentCode = accountingDocument.register(new List<accountingDocument.line> {
                accountingDocument.debit(heading(floats[1]), amount, floats[1], textBox3.Text, textBox4.Text, info),
                accountingDocument.credit(heading(floats[0]), amount, floats[0], textBox1.Text, textBox2.Text, info) }, history, info, trackingCode, "1", documentCode);
            treasuryData.run("insert into financialTransfer (storeCode,trackingCode,documentCode,history,fromFloat,fromCode,fromTitle,toFloat,toCode,toTitle,amount,info,userEntry,historyEntry) values (@storeCode,@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@userEntry,@historyEntry)",
                trackingCode, documentCode, history, floats[0], textBox1.Text, textBox2.Text, floats[1], textBox3.Text, textBox4.Text, amount, textBox7.Text.Trim());
            MessageBox.Show(this, ".ثبت انتقال با موفقیت انجام شد. شماره سند: " + documentCode, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // After an edit the form closes. After a new entry only the amount and the description
            // are cleared, so the parties and the date carry over to the next transfer.
            if (editTrackingCode != "")
            {
                Close();
                return;
            }
            textBox5.ResetText();
            textBox7.ResetText();
        }

        /// <summary>Takes back the transfer being edited, unless its document is confirmed or
        /// the treasury is closed.</summary>
        private bool takeBack(int documentCode)
        {
            // When locked returns true, neither the document nor the row is touched, and the
            // caller stops.
            if (treasuryData.locked(this, documentCode))
                return false;
            // The document is removed before its transfer row; both are found from
            // editTrackingCode.
            accountingDocument.remove(documentCode);
            treasuryData.run("delete from financialTransfer where storeCode=@storeCode and trackingCode=@p0", editTrackingCode);
            return true;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Because of the short-circuit, takeBack runs only after the user answers Yes, and the
            // form closes only if takeBack succeeded.
            if (DialogResult.Yes == MessageBox.Show(this, "آیا می خواهید این انتقال را حذف کنید؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) && takeBack(accountingDocument.documentCodeOf(editTrackingCode)))
            {
                MessageBox.Show(this, ".حذف انتقال با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
            groupBox1 = new GroupBox { Location = new Point(9, 2), Size = new Size(600, 160), RightToLeft = RightToLeft.Yes, Text = "مشخصات انتقال" };
            label1 = new Label { AutoSize = true, Location = new Point(520, 20), Text = "از:" };
            textBox1 = new TextBox { Location = new Point(410, 17), Size = new Size(100, 21), ReadOnly = true };
            button1 = new Button { Location = new Point(370, 16), Size = new Size(39, 23), Text = "...", UseVisualStyleBackColor = true };
            textBox2 = new TextBox { Location = new Point(70, 17), Size = new Size(300, 21), ReadOnly = true };
            label2 = new Label { AutoSize = true, Location = new Point(520, 47), Text = "به:" };
            textBox3 = new TextBox { Location = new Point(410, 44), Size = new Size(100, 21), ReadOnly = true };
            button2 = new Button { Location = new Point(370, 43), Size = new Size(39, 23), Text = "...", UseVisualStyleBackColor = true };
            textBox4 = new TextBox { Location = new Point(70, 44), Size = new Size(300, 21), ReadOnly = true };
            label3 = new Label { AutoSize = true, Location = new Point(520, 74), Text = "مبلغ:" };
            textBox5 = new TextBox { Location = new Point(360, 71), Size = new Size(150, 21) };
            label4 = new Label { AutoSize = true, Location = new Point(300, 74), Text = "تاریخ:" };
            textBox6 = new TextBox { Location = new Point(190, 71), Size = new Size(100, 21), MaxLength = 10 };
            label5 = new Label { AutoSize = true, Location = new Point(520, 101), Text = "شرح:" };
            textBox7 = new TextBox { Location = new Point(70, 98), Size = new Size(440, 50), MaxLength = 200, Multiline = true };
            button3 = new Button { Location = new Point(187, 166), Size = new Size(254, 25), Text = "ثبت انتقال", UseVisualStyleBackColor = true };
            button4 = new Button { Location = new Point(440, 166), Size = new Size(76, 25), Text = "حذف", UseVisualStyleBackColor = true, Visible = false };
            button5 = new Button { Location = new Point(87, 166), Size = new Size(101, 25), Text = "انصراف/خروج", UseVisualStyleBackColor = true };
            groupBox1.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.AddRange(new Control[] { label1, textBox1, button1, textBox2, label2, textBox3, button2, textBox4, label3, textBox5, label4, textBox6, label5, textBox7 });
            button1.Click += button1_Click;
            button2.Click += button1_Click;
            button3.Click += button3_Click;
            button4.Click += button4_Click;
            button5.Click += button5_Click;
            textBox5.TextChanged += textBox5_TextChanged;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(620, 197);
            Controls.AddRange(new Control[] { groupBox1, button3, button4, button5 });
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ثبت انتقال وجه";
            Load += FinancialTransfer_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
