/*
 * Shows the users table in a grid and edits one user at a time. grid() binds the rows through
 * data.dAdapter. Each selection copies the current row into the fields and its key into code. The
 * save button writes the fields back with a parameterised update on the shared data.com and
 * data.con, then reloads the grid. A user name held by another user is refused.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.userManagement
{
    /// <summary>
    /// «مدیریت کاربران»: lists the users; the selected row is edited below the grid (user name,
    /// full name, active) and saved.
    /// </summary>
    public class editUsersAccount : Form
    {
        private DataGridView dataGridView1;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private TextBox textBox2;
        private CheckBox checkBox1;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Key of the selected user; it stays empty until a row is selected, and an empty key
        /// blocks the save.
        /// </summary>
        private string code = "";
        private IContainer components = null;

        public editUsersAccount()
        {
            InitializeComponent();
        }

        private void grid()
        {
            // The header and width lines below, and the selection handler, index columns by the
            // names in this select.
            dataGridView1.DataSource = data.dAdapter("editUsersAccount", "select code,username,fullName,status from users");
            dataGridView1.Columns["code"].HeaderText = "کد";
            dataGridView1.Columns["username"].HeaderText = "نام کاربری";
            dataGridView1.Columns["fullName"].HeaderText = "نام و نام خانوادگی";
            dataGridView1.Columns["status"].HeaderText = "فعال";
            dataGridView1.Columns["fullName"].Width = 220;
        }

        private void editUsersAccount_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            grid();
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // With no current row, as when the list is empty, the fields keep what they last held.
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            code = dataGridView1.CurrentRow.Cells["code"].Value.ToString();
            textBox1.Text = dataGridView1.CurrentRow.Cells["username"].Value.ToString();
            textBox2.Text = dataGridView1.CurrentRow.Cells["fullName"].Value.ToString();
            // status is read as a boolean, so active users show with the box ticked.
            checkBox1.Checked = Convert.ToBoolean(dataGridView1.CurrentRow.Cells["status"].Value);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Values are compared trimmed, so a field of only spaces counts as empty.
            if (code == "" || textBox1.Text.Trim() == "" || textBox2.Text.Trim() == "")
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! برخی فیلد ها برای ویرایش کاربر تکمیل نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // A result other than "0" that is also not this user's own code means another user
            // already holds the name.
            string owner = data.existItem("users", "username", "code", textBox1.Text.Trim());
            if (owner != "0" && owner != code)
            {
                MessageBox.Show(this, ".نام کاربری وارد شده برای کاربر دیگری ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The where clause uses the code from the last selection; userEntry gets
            // userAccount.userId and historyEntry gets historys.historyFull.
            data.com = new SqlCommand("update users set username=@username,fullName=@fullName,status=@status,userEntry=@userEntry,historyEntry=@historyEntry where code=@code", data.con);
            data.com.Parameters.AddWithValue("@username", textBox1.Text.Trim());
            data.com.Parameters.AddWithValue("@fullName", textBox2.Text.Trim());
            data.com.Parameters.AddWithValue("@status", checkBox1.Checked);
            data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
            data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
            data.com.Parameters.AddWithValue("@code", code);
            // The shared connection is opened only around this single execute and closed after it.
            data.open();
            data.com.ExecuteNonQuery();
            data.close();
            MessageBox.Show(this, ".ویرایش کاربر با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Reloading brings the saved values into the grid.
            grid();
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
            dataGridView1 = new DataGridView();
            groupBox1 = new GroupBox();
            label1 = new Label();
            label2 = new Label();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            checkBox1 = new CheckBox();
            button1 = new Button();
            button2 = new Button();
            ((ISupportInitialize)dataGridView1).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.Location = new Point(9, 9);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RightToLeft = RightToLeft.Yes;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(500, 220);
            dataGridView1.TabIndex = 0;
            dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(textBox2);
            groupBox1.Controls.Add(checkBox1);
            groupBox1.Location = new Point(9, 232);
            groupBox1.Name = "groupBox1";
            groupBox1.RightToLeft = RightToLeft.Yes;
            groupBox1.Size = new Size(500, 105);
            groupBox1.TabStop = false;
            groupBox1.Text = "مشخصات کاربر";
            label1.AutoSize = true;
            label1.Location = new Point(390, 22);
            label1.Name = "label1";
            label1.Text = "نام کاربری:";
            textBox1.Location = new Point(185, 19);
            textBox1.MaxLength = 50;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(200, 21);
            textBox1.TabIndex = 1;
            label2.AutoSize = true;
            label2.Location = new Point(390, 50);
            label2.Name = "label2";
            label2.Text = "نام و نام خانوادگی:";
            textBox2.Location = new Point(85, 47);
            textBox2.MaxLength = 100;
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(300, 21);
            textBox2.TabIndex = 2;
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(330, 76);
            checkBox1.Name = "checkBox1";
            checkBox1.TabIndex = 3;
            checkBox1.Text = "فعال";
            checkBox1.UseVisualStyleBackColor = true;
            button1.Location = new Point(130, 343);
            button1.Name = "button1";
            button1.Size = new Size(379, 25);
            button1.TabIndex = 4;
            button1.Text = "ویرایش کاربر";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            button2.Location = new Point(9, 343);
            button2.Name = "button2";
            button2.Size = new Size(115, 25);
            button2.TabIndex = 5;
            button2.Text = "انصراف/خروج";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(518, 375);
            Controls.Add(dataGridView1);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "editUsersAccount";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "مدیریت کاربران";
            Load += editUsersAccount_Load;
            ((ISupportInitialize)dataGridView1).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
