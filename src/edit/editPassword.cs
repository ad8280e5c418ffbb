/*
 * Changes the logged-in user's password. The user types the current password once and the new one
 * twice. Save checks that both fields are filled, that the two new entries match, and that the
 * current entry equals the stored value. Only then does it update that user's row in users and
 * stamp it with the user and time of the change.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.edit
{
    /// <summary>
    /// «تغییر رمز کاربری»: the logged-in user gives the current password and the new one twice.
    /// </summary>
    public class editPassword : Form
    {
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Stays null unless something is assigned to it; Dispose disposes it only when it is set.
        /// </summary>
        private IContainer components = null;

        public editPassword()
        {
            InitializeComponent();
        }

        private void editPassword_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // An empty confirmation with a filled new password is caught by the match check on the
            // next step.
            if (textBox1.Text == "" || textBox2.Text == "")
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! رمز عبور فعلی و رمز عبور جدید را وارد کنید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (textBox2.Text != textBox3.Text)
            {
                MessageBox.Show(this, ".رمز عبور جدید و تکرار آن یکسان نیست", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The stored value comes from data.existItem for the users row keyed by the current
            // user's code, and it must match the typed text exactly.
            if (data.existItem("users", "code", "password", userAccount.userId) != textBox1.Text)
            {
                MessageBox.Show(this, ".رمز عبور فعلی صحیح نمی باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only the current user's row is changed, and it also records who made the change and
            // when.
            data.com = new SqlCommand("update users set password=@password,userEntry=@userEntry,historyEntry=@historyEntry where code=@code", data.con);
            data.com.Parameters.AddWithValue("@password", textBox2.Text);
            data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
            data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
            data.com.Parameters.AddWithValue("@code", userAccount.userId);
            data.open();
            data.com.ExecuteNonQuery();
            data.close();
            MessageBox.Show(this, ".رمز عبور با موفقیت تغییر یافت", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
        /// All three boxes mask their input and accept at most 50 characters. Tab order runs
        /// current, new, confirmation, then the two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            textBox3 = new TextBox();
            button1 = new Button();
            button2 = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(textBox2);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(textBox3);
            groupBox1.Location = new Point(9, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.RightToLeft = RightToLeft.Yes;
            groupBox1.Size = new Size(330, 110);
            groupBox1.TabStop = false;
            groupBox1.Text = "تغییر رمز عبور";
            label1.AutoSize = true;
            label1.Location = new Point(215, 22);
            label1.Name = "label1";
            label1.Text = "رمز عبور فعلی:";
            textBox1.Location = new Point(15, 19);
            textBox1.MaxLength = 50;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(190, 21);
            textBox1.TabIndex = 0;
            textBox1.UseSystemPasswordChar = true;
            label2.AutoSize = true;
            label2.Location = new Point(215, 50);
            label2.Name = "label2";
            label2.Text = "رمز عبور جدید:";
            textBox2.Location = new Point(15, 47);
            textBox2.MaxLength = 50;
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(190, 21);
            textBox2.TabIndex = 1;
            textBox2.UseSystemPasswordChar = true;
            label3.AutoSize = true;
            label3.Location = new Point(215, 78);
            label3.Name = "label3";
            label3.Text = "تکرار رمز عبور جدید:";
            textBox3.Location = new Point(15, 75);
            textBox3.MaxLength = 50;
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(190, 21);
            textBox3.TabIndex = 2;
            textBox3.UseSystemPasswordChar = true;
            button1.Location = new Point(130, 118);
            button1.Name = "button1";
            button1.Size = new Size(209, 25);
            button1.TabIndex = 3;
            button1.Text = "تغییر رمز";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            button2.Location = new Point(9, 118);
            button2.Name = "button2";
            button2.Size = new Size(115, 25);
            button2.TabIndex = 4;
            button2.Text = "انصراف/خروج";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(348, 150);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "editPassword";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تغییر رمز کاربری";
            Load += editPassword_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
