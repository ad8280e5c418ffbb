/*
 * Creates a store user from a full name, username and password. Saving needs all three fields and
 * refuses a username that existItem reports as taken. It then assigns a code one past the highest
 * numeric code in users and inserts an active row tagged with the current user and
 * historys.historyFull. The form closes after a successful insert.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation
{
    /// <summary>
    /// «ایجاد کاربری»: a new active user of the store in users, with the next free numeric code.
    /// The user has no access codes until they are granted in userAccessControl.
    /// </summary>
    public class createUsers : Form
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
        private IContainer components = null;

        public createUsers()
        {
            InitializeComponent();
        }

        private void createUsers_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Name and username are trimmed for this check but the password is not, so a password
            // made only of spaces passes.
            if (textBox1.Text.Trim() == "" || textBox2.Text.Trim() == "" || textBox3.Text == "")
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای ایجاد کاربر تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The username is checked trimmed, the same way it is saved.
            if (data.existItem("users", "username", "code", textBox2.Text.Trim()) != "0")
            {
                MessageBox.Show(this, ".نام کاربری وارد شده قبلاً ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int code = 0;
            // The code scan reads all users, not only this store's, so numbering runs across all
            // stores; codes 1, 2 and 5 give the new user 6.
            foreach (DataRow row in data.dAdapter("createUsersCodes", "select code from users").Rows)
            {
                int number;
                // Non-numeric codes are skipped; with no numeric codes at all, the first user gets
                // "1".
                if (int.TryParse(row["code"].ToString(), out number) && number > code)
                {
                    code = number;
                }
            }
            data.com = new SqlCommand("insert into users (code,storeCode,username,password,fullName,status,userEntry,historyEntry) values (@code,@storeCode,@username,@password,@fullName,@status,@userEntry,@historyEntry)", data.con);
            // The code is stored as the text of the number, with no zero padding.
            data.com.Parameters.AddWithValue("@code", (code + 1).ToString());
            data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
            data.com.Parameters.AddWithValue("@username", textBox2.Text.Trim());
            // The password is written exactly as typed, untrimmed.
            data.com.Parameters.AddWithValue("@password", textBox3.Text);
            data.com.Parameters.AddWithValue("@fullName", textBox1.Text.Trim());
            // Every new user starts active.
            data.com.Parameters.AddWithValue("@status", true);
            data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
            data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
            data.open();
            data.com.ExecuteNonQuery();
            data.close();
            MessageBox.Show(this, ".ایجاد کاربر با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Closing right after success means each opening of the form creates at most one user.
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
            groupBox1.Size = new Size(400, 110);
            groupBox1.TabStop = false;
            groupBox1.Text = "مشخصات کاربر";
            label1.AutoSize = true;
            label1.Location = new Point(290, 22);
            label1.Name = "label1";
            label1.Text = "نام و نام خانوادگی:";
            textBox1.Location = new Point(15, 19);
            textBox1.MaxLength = 100;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(270, 21);
            textBox1.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(290, 50);
            label2.Name = "label2";
            label2.Text = "نام کاربری:";
            textBox2.Location = new Point(85, 47);
            textBox2.MaxLength = 50;
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(200, 21);
            textBox2.TabIndex = 1;
            label3.AutoSize = true;
            label3.Location = new Point(290, 78);
            label3.Name = "label3";
            label3.Text = "رمز عبور:";
            textBox3.Location = new Point(85, 75);
            textBox3.MaxLength = 50;
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(200, 21);
            textBox3.TabIndex = 2;
            textBox3.UseSystemPasswordChar = true;
            button1.Location = new Point(130, 118);
            button1.Name = "button1";
            button1.Size = new Size(279, 25);
            button1.TabIndex = 3;
            button1.Text = "ایجاد کاربر";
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
            ClientSize = new Size(418, 150);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "createUsers";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ایجاد کاربری";
            Load += createUsers_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
