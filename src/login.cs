/*
 * Lets the user pick a store and enter a user name and password, and closes on success only after
 * userAccount.loginUser accepts them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace accounting
{
    /// <summary>
    /// Modal login. data.con must already point at the year's catalog. Success fills userAccount
    /// and sets exitStatus.status = 1; closing the dialog in any other way leaves
    /// userAccount.userId empty, and the caller then exits.
    /// </summary>
    public class login : Form
    {
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox comboBox1;
        private TextBox textBox1;
        private TextBox textBox2;
        private Button button1;
        private Button button2;
        private IContainer components = null;

        public login()
        {
            InitializeComponent();
        }

        private void login_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            // Cleared first, so that cancelling or closing the window without a successful login
            // leaves userId empty whatever it held before.
            userAccount.userId = "";
            comboBox1.DataSource = data.dAdapter("loginStory", "select code,name from story");
            comboBox1.DisplayMember = "name";
            comboBox1.ValueMember = "code";
            textBox1.Select();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A missing store selection is sent as an empty code; the user name is trimmed but the
            // password is passed exactly as typed. An empty returned message means success, and
            // any other text is the reason shown to the user.
            string message = userAccount.loginUser(comboBox1.SelectedValue == null ? "" : comboBox1.SelectedValue.ToString(), textBox1.Text.Trim(), textBox2.Text);
            if (message == "")
            {
                exitStatus.status = 1;
                Close();
            }
            else
            {
                MessageBox.Show(this, message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Focus returns to the password box so the user can retype it without touching the
                // other fields.
                textBox2.Select();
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

        /// <summary>
        /// AcceptButton and CancelButton make Enter log in and Escape close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            comboBox1 = new ComboBox();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            button1 = new Button();
            button2 = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(comboBox1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(textBox2);
            groupBox1.Location = new Point(9, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.RightToLeft = RightToLeft.Yes;
            groupBox1.Size = new Size(330, 110);
            groupBox1.TabStop = false;
            groupBox1.Text = "ورود کاربر";
            label1.AutoSize = true;
            label1.Location = new Point(250, 22);
            label1.Name = "label1";
            label1.Text = "فروشگاه:";
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Location = new Point(15, 19);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(220, 21);
            comboBox1.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(250, 50);
            label2.Name = "label2";
            label2.Text = "نام کاربری:";
            textBox1.Location = new Point(15, 47);
            textBox1.MaxLength = 50;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(220, 21);
            textBox1.TabIndex = 1;
            label3.AutoSize = true;
            label3.Location = new Point(250, 78);
            label3.Name = "label3";
            label3.Text = "رمز عبور:";
            textBox2.Location = new Point(15, 75);
            textBox2.MaxLength = 50;
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(220, 21);
            textBox2.TabIndex = 2;
            textBox2.UseSystemPasswordChar = true;
            button1.Location = new Point(130, 118);
            button1.Name = "button1";
            button1.Size = new Size(209, 25);
            button1.TabIndex = 3;
            button1.Text = "ورود";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            button2.Location = new Point(9, 118);
            button2.Name = "button2";
            button2.Size = new Size(115, 25);
            button2.TabIndex = 4;
            button2.Text = "انصراف/خروج";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            AcceptButton = button1;
            CancelButton = button2;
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
            Name = "login";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ورود به برنامه";
            Load += login_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
