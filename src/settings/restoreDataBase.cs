/*
 * Restores the current financial year's catalog from a backup file in a fixed order: button1 puts
 * the chosen file's path in textBox1, and button2 checks the path, asks the user to confirm,
 * closes the program's shared connection through data, and clears the pools. It then runs RESTORE
 * WITH REPLACE on its own connection to master, built from data.con's connection string. On
 * success data.con is replaced with a fresh connection and the form closes.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.settings
{
    /// <summary>
    /// Replaces the catalog of the current financial year with a backup file the user picks. The
    /// program's connections to the catalog are closed and their pool cleared first, and the
    /// restore runs from master, since a catalog in use cannot be replaced.
    /// </summary>
    public class restoreDataBase : Form
    {
        private GroupBox groupBox1;

        private Label label1;

        private Label label2;

        private TextBox textBox1;

        private Button button1;

        private Button button2;

        private Button button3;

        private OpenFileDialog openFileDialog1;

        private IContainer components = null;

        public restoreDataBase()
        {
            InitializeComponent();
        }

        private void restoreDataBase_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            // label2 shows the catalog that will be overwritten, the same name the restore command
            // uses.
            label2.Text = FinancialYear.CatalogDataBase;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                textBox1.Text = openFileDialog1.FileName;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only path stops here, before any connection is closed.
            if (textBox1.Text.Trim() == "")
            {
                MessageBox.Show(this, ".لطفاً فایل پشتیبان را انتخاب کنید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter cancels the
            // restore.
            if (DialogResult.Yes != MessageBox.Show(this, " آیا می خواهید اطلاعات سال مالی " + FinancialYear.CatalogDataBase + " با فایل پشتیبان جایگزین شود ؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign))
            {
                return;
            }
            data.close();
            // ClearAllPools empties every SqlClient pool in the process, not only the pool for
            // this catalog.
            SqlConnection.ClearAllPools();
            // Server and credentials are copied from data.con's string and only the catalog
            // changes, so the restore connects to the same server.
            SqlConnectionStringBuilder master = new SqlConnectionStringBuilder(data.con.ConnectionString);
            master.InitialCatalog = "master";
            try
            {
                // RESTORE cannot take the database name as a parameter, so the name is bracketed
                // with each ] doubled, e.g. a]b becomes [a]]b]. The file path is passed as @path.
                using (SqlConnection con = new SqlConnection(master.ConnectionString))
                using (SqlCommand com = new SqlCommand("RESTORE DATABASE [" + FinancialYear.CatalogDataBase.Replace("]", "]]") + "] FROM DISK = @path WITH REPLACE", con))
                {
                    // The path is trimmed in the same way as in the blank check above.
                    com.Parameters.AddWithValue("@path", textBox1.Text.Trim());
                    con.Open();
                    com.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; the form stays open and shows the server's
                // message after its own text.
                MessageBox.Show(this, ".بازگردانی فایل پشتیبان انجام نشد\n" + ex.Message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                // Runs on both success and failure, so the pool that holds the master connection
                // is cleared as well.
                SqlConnection.ClearAllPools();
            }
            // A new connection object with the same string takes the place of the old one in
            // data.con.
            data.con = new SqlConnection(data.con.ConnectionString);
            MessageBox.Show(this, ".بازگردانی فایل پشتیبان با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }

        private void button3_Click(object sender, EventArgs e)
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
            textBox1 = new TextBox();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            openFileDialog1 = new OpenFileDialog();
            groupBox1.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(button1);
            groupBox1.Location = new Point(9, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.RightToLeft = RightToLeft.Yes;
            groupBox1.Size = new Size(500, 80);
            groupBox1.TabStop = false;
            groupBox1.Text = "بازگردانی سال مالی جاری از فایل پشتیبان";
            label1.AutoSize = true;
            label1.Location = new Point(420, 22);
            label1.Name = "label1";
            label1.Text = "دیتابیس:";
            label2.AutoSize = true;
            label2.Location = new Point(300, 22);
            label2.Name = "label2";
            label2.RightToLeft = RightToLeft.No;
            textBox1.Location = new Point(55, 47);
            textBox1.Name = "textBox1";
            textBox1.RightToLeft = RightToLeft.No;
            textBox1.Size = new Size(425, 21);
            textBox1.TabIndex = 1;
            button1.Location = new Point(15, 46);
            button1.Name = "button1";
            button1.Size = new Size(39, 23);
            button1.TabIndex = 2;
            button1.Text = "...";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            openFileDialog1.Filter = "Backup (*.bak)|*.bak|All files (*.*)|*.*";
            button2.Location = new Point(257, 88);
            button2.Name = "button2";
            button2.Size = new Size(252, 25);
            button2.TabIndex = 3;
            button2.Text = "بازگردانی فایل پشتیبان";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            button3.Location = new Point(9, 88);
            button3.Name = "button3";
            button3.Size = new Size(101, 25);
            button3.TabIndex = 4;
            button3.Text = "انصراف/خروج";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(518, 122);
            Controls.Add(groupBox1);
            Controls.Add(button2);
            Controls.Add(button3);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "restoreDataBase";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "بازگردانی فایل پشتیبان";
            Load += restoreDataBase_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
