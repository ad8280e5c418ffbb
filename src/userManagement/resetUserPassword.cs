/*
 * Sets a new password for one user. Load binds the user list to the combo with code as its value.
 * The save button checks that a user and a password are given, updates that user's row through the
 * shared data.com and data.con, and clears the password box for the next entry.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.userManagement
{
    /// <summary>
    /// «ریست رمز کاربران»: sets a new password for the user picked in the list.
    /// </summary>
    public class resetUserPassword : Form
    {
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private ComboBox comboBox1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;
        private IContainer components = null;

        public resetUserPassword()
        {
            InitializeComponent();
        }

        private void resetUserPassword_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            // DisplayMember and ValueMember are set before DataSource, so the combo binds with
            // them from the start.
            comboBox1.DisplayMember = "username";
            comboBox1.ValueMember = "code";
            comboBox1.DataSource = data.dAdapter("resetUserPasswordUsers", "select code,username from users");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The check passes only when SelectedValue is a string, so no selection (null) is
            // refused; the password is not trimmed, so only a fully empty box is rejected and
            // spaces are stored as typed.
            if (!(comboBox1.SelectedValue is string) || textBox1.Text == "")
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! کاربر و رمز عبور جدید را وارد کنید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            data.com = new SqlCommand("update users set password=@password,userEntry=@userEntry,historyEntry=@historyEntry where code=@code", data.con);
            data.com.Parameters.AddWithValue("@password", textBox1.Text);
            data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
            data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
            // The user's code, the combo's ValueMember, selects the row to update.
            data.com.Parameters.AddWithValue("@code", comboBox1.SelectedValue);
            data.open();
            data.com.ExecuteNonQuery();
            data.close();
            MessageBox.Show(this, ".رمز عبور کاربر " + comboBox1.Text + " با موفقیت تغییر یافت", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Only the password box is cleared; the selected user stays for another change.
            textBox1.ResetText();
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
            groupBox1 = new GroupBox();
            label1 = new Label();
            label2 = new Label();
            comboBox1 = new ComboBox();
            textBox1 = new TextBox();
            button1 = new Button();
            button2 = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(comboBox1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Location = new Point(9, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.RightToLeft = RightToLeft.Yes;
            groupBox1.Size = new Size(330, 80);
            groupBox1.TabStop = false;
            groupBox1.Text = "ریست رمز کاربر";
            label1.AutoSize = true;
            label1.Location = new Point(240, 22);
            label1.Name = "label1";
            label1.Text = "کاربر:";
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Location = new Point(15, 19);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(220, 21);
            comboBox1.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(240, 50);
            label2.Name = "label2";
            label2.Text = "رمز عبور جدید:";
            textBox1.Location = new Point(15, 47);
            textBox1.MaxLength = 50;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(220, 21);
            textBox1.TabIndex = 1;
            textBox1.UseSystemPasswordChar = true;
            button1.Location = new Point(130, 88);
            button1.Name = "button1";
            button1.Size = new Size(209, 25);
            button1.TabIndex = 2;
            button1.Text = "ثبت رمز جدید";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            button2.Location = new Point(9, 88);
            button2.Name = "button2";
            button2.Size = new Size(115, 25);
            button2.TabIndex = 3;
            button2.Text = "انصراف/خروج";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(348, 120);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "resetUserPassword";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ریست رمز کاربران";
            Load += resetUserPassword_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
