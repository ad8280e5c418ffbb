/*
 * A Windows Forms dialog that edits or deletes one row of RegisteringBeginningBalanceAccountsCash.
 * The row is picked by the cash code that the opening code puts in textBox12. On Load the code and
 * name are copied into private fields, and both the update and the delete use that copy as the
 * WHERE key. Each command is built on the shared data.com over data.con and is bracketed by
 * data.open and data.close. After a successful command the form closes.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.establishment.editEstablishment
{
    public class editRegisteringBeginningBalanceAccountsCash : Form
    {
        private Button button8;
        private Button button9;
        private Button button7;
        private GroupBox groupBox1;
        /// <summary>
        /// Public so that the opening code can fill the code, name, amount and note boxes before
        /// showing the form. textBox12 and textBox13 are read-only, so their values come only from
        /// that code.
        /// </summary>
        public TextBox textBox2;
        public ComboBox comboBox1;
        private Label label27;
        public TextBox textBox14;
        public TextBox textBox13;
        private Button button6;
        public TextBox textBox12;
        private Label label20;
        private Label label1;
        private Label label10;
        private Label label28;
        private Label label9;
        /// <summary>
        /// Code and name joined by a space, used only in the delete prompt: code 101 and name Main
        /// give "101 Main".
        /// </summary>
        private string CashName = "";
        /// <summary>
        /// WHERE key for both the update and the delete. It is set once on Load.
        /// </summary>
        private string CashCode = "";
        private IContainer components;
        public editRegisteringBeginningBalanceAccountsCash()
        {
            this.InitializeComponent();
        }
        private void editRegisteringBeginningBalanceAccountsCash_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                this.BackColor = Color.FromName(setting.formsColor);
            }
            // Read at load time, so textBox12 and textBox13 must be filled before the form is
            // shown. Changes made to them later never reach these fields.
            this.CashName = this.textBox12.Text + " " + this.textBox13.Text;
            this.CashCode = this.textBox12.Text;
        }

        private void button8_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void textBox14_TextChanged(object sender, EventArgs e)
        {
            // Writes the result of simicalon.space back into the amount box on each change. Saving
            // passes the text through simicalon.remove before it is stored.
            this.textBox14.Text = simicalon.space(this.textBox14);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            // The & operator evaluates all three tests. An amount of " 0 " fails after trimming,
            // while "00" passes.
            if (this.textBox12.Text.Trim() != "" & this.textBox14.Text.Trim() != "" & this.textBox14.Text.Trim() != "0")
            {
                // A new command replaces data.com on each save, so parameters from an earlier
                // command are not carried over.
                data.com = new SqlCommand("update RegisteringBeginningBalanceAccountsCash set amount=@amount,info=@info,userEntry=@userEntry,historyEntry=@historyEntry where CashCode=@CashCode", data.con);
                data.com.Parameters.AddWithValue("@amount", simicalon.remove(this.textBox14.Text.Trim()));
                data.com.Parameters.AddWithValue("@info", simicalon.remove(this.textBox2.Text.Trim()));
                data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
                data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
                data.com.Parameters.AddWithValue("@CashCode", this.CashCode);
                data.open();
                // The finally closes the connection even if ExecuteNonQuery throws. The exception
                // then leaves the method, skipping the success message and Close.
                try
                {
                    data.com.ExecuteNonQuery();
                }
                finally
                {
                    data.close();
                }
                MessageBox.Show(this, " .ویرایش با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                base.Close();
            }
            else
            {
                MessageBox.Show(this, " .لطفاً دقت کنید ! برخی موارد جهت ثبت سند  تکمیل نشده است . موارد ستاره دار الزامی می باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Answering No leaves the form open and the row untouched.
            if (DialogResult.Yes == MessageBox.Show(this, "آیا می خواهید ثبت مانده اولیه مربوط به  " + this.CashName + " را حذف کنید", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                data.com = new SqlCommand("delete from RegisteringBeginningBalanceAccountsCash where CashCode=@CashCode", data.con);
                data.com.Parameters.AddWithValue("@CashCode", this.CashCode);
                data.open();
                try
                {
                    data.com.ExecuteNonQuery();
                }
                finally
                {
                    data.close();
                }
                MessageBox.Show(this, "حذف با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                base.Close();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(editRegisteringBeginningBalanceAccountsCash));
            this.button8 = new Button();
            this.button9 = new Button();
            this.button7 = new Button();
            this.groupBox1 = new GroupBox();
            this.textBox2 = new TextBox();
            this.comboBox1 = new ComboBox();
            this.label27 = new Label();
            this.textBox14 = new TextBox();
            this.textBox13 = new TextBox();
            this.button6 = new Button();
            this.textBox12 = new TextBox();
            this.label20 = new Label();
            this.label1 = new Label();
            this.label10 = new Label();
            this.label28 = new Label();
            this.label9 = new Label();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.button8.Location = new Point(204, 125);
            this.button8.Name = "button8";
            this.button8.Size = new Size(101, 25);
            this.button8.TabIndex = 21;
            this.button8.Text = "F4 انصراف/خروج ";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new EventHandler(this.button8_Click);
            this.button9.Location = new Point(304, 125);
            this.button9.Name = "button9";
            this.button9.Size = new Size(310, 25);
            this.button9.TabIndex = 19;
            this.button9.Text = "F3 ویرایش ثبت مانده صندوق ";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new EventHandler(this.button9_Click);
            this.button7.Location = new Point(613, 125);
            this.button7.Name = "button7";
            this.button7.Size = new Size(76, 25);
            this.button7.TabIndex = 20;
            this.button7.Text = "F2 حذف ";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.button7_Click);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.textBox14);
            this.groupBox1.Controls.Add(this.textBox13);
            this.groupBox1.Controls.Add(this.button6);
            this.groupBox1.Controls.Add(this.textBox12);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new Point(7, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = RightToLeft.Yes;
            this.groupBox1.Size = new Size(873, 120);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "مشخصات صندوق";
            this.textBox2.Location = new Point(197, 86);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(482, 21);
            this.textBox2.TabIndex = 69;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[]
            {
                "بدهکار"
            });
            this.comboBox1.Location = new Point(541, 37);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(138, 21);
            this.comboBox1.TabIndex = 14;
            this.comboBox1.TabStop = false;
            this.label27.AutoSize = true;
            this.label27.ForeColor = Color.Red;
            this.label27.Location = new Point(682, 66);
            this.label27.Name = "label27";
            this.label27.Size = new Size(13, 13);
            this.label27.TabIndex = 11;
            this.label27.Text = "*";
            this.textBox14.Location = new Point(542, 62);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new Size(137, 21);
            this.textBox14.TabIndex = 12;
            this.textBox14.TextChanged += new EventHandler(this.textBox14_TextChanged);
            this.textBox13.Location = new Point(197, 13);
            this.textBox13.Name = "textBox13";
            this.textBox13.ReadOnly = true;
            this.textBox13.Size = new Size(344, 21);
            this.textBox13.TabIndex = 9;
            this.textBox13.TabStop = false;
            this.button6.Location = new Point(541, 12);
            this.button6.Name = "button6";
            this.button6.Size = new Size(38, 23);
            this.button6.TabIndex = 8;
            this.button6.Text = "...";
            this.button6.UseVisualStyleBackColor = true;
            this.textBox12.Location = new Point(579, 13);
            this.textBox12.Name = "textBox12";
            this.textBox12.ReadOnly = true;
            this.textBox12.Size = new Size(100, 21);
            this.textBox12.TabIndex = 7;
            this.label20.AutoSize = true;
            this.label20.Location = new Point(683, 40);
            this.label20.Name = "label20";
            this.label20.Size = new Size(60, 13);
            this.label20.TabIndex = 13;
            this.label20.Text = "نوع حساب:";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(692, 89);
            this.label1.Name = "label1";
            this.label1.Size = new Size(51, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "توضیحات:";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(712, 66);
            this.label10.Name = "label10";
            this.label10.Size = new Size(31, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "مبلغ:";
            this.label28.AutoSize = true;
            this.label28.ForeColor = Color.Red;
            this.label28.Location = new Point(677, 19);
            this.label28.Name = "label28";
            this.label28.Size = new Size(13, 13);
            this.label28.TabIndex = 6;
            this.label28.Text = "*";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(698, 17);
            this.label9.Name = "label9";
            this.label9.Size = new Size(45, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "صندوق:";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Azure;
            base.ClientSize = new Size(886, 153);
            base.Controls.Add(this.button8);
            base.Controls.Add(this.button9);
            base.Controls.Add(this.button7);
            base.Controls.Add(this.groupBox1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "editRegisteringBeginningBalanceAccountsCash";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ویرایش استقرار مانده اول دوره صندوق";
            base.Load += new EventHandler(this.editRegisteringBeginningBalanceAccountsCash_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
