/*
 * Lets the user choose a backup file and writes a full backup of the current catalog to it through
 * the shared data.con connection and data.com command. button1 proposes a file name and fills
 * textBox1; button2 checks that box, runs the backup and reports the result.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.settings
{
    /// <summary>
    /// Backs up the catalog of the current financial year (FinancialYear.CatalogDataBase) to a
    /// file the user chooses. The path is written on the database server's machine.
    /// </summary>
    public class backupDatabase : Form
    {
        private GroupBox groupBox1;

        private Label label1;

        private Label label2;

        private TextBox textBox1;

        private Button button1;

        private Button button2;

        private Button button3;

        private SaveFileDialog saveFileDialog1;

        private IContainer components = null;

        public backupDatabase()
        {
            InitializeComponent();
        }

        private void backupDatabase_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            label2.Text = FinancialYear.CatalogDataBase;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The proposed name is the catalog, an underscore and historys.historyFull with every
            // slash removed, so catalog "Acc" and "x/y/z" give "Acc_xyz.bak".
            saveFileDialog1.FileName = FinancialYear.CatalogDataBase + "_" + historys.historyFull.Replace("/", "") + ".bak";
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                textBox1.Text = saveFileDialog1.FileName;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // A blank or space-only path stops here, before any SQL runs.
            if (textBox1.Text.Trim() == "")
            {
                MessageBox.Show(this, ".لطفاً محل ذخیره فایل پشتیبان را انتخاب کنید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The name goes into the text bracket-quoted with each "]" doubled, so a]b becomes
            // [a]]b], while the path is a parameter; WITH INIT overwrites the backup sets already
            // in that file.
            data.com = new SqlCommand("BACKUP DATABASE [" + FinancialYear.CatalogDataBase.Replace("]", "]]") + "] TO DISK = @path WITH INIT", data.con);
            data.com.Parameters.AddWithValue("@path", textBox1.Text.Trim());
            try
            {
                data.open();
                data.com.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // On a SqlException the form stays open so another path can be tried; finally
                // still closes the connection.
                MessageBox.Show(this, ".پشتیبان گیری انجام نشد\n" + ex.Message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                data.close();
            }
            MessageBox.Show(this, ".پشتیبان گیری با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
            saveFileDialog1 = new SaveFileDialog();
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
            groupBox1.Text = "پشتیبان گیری از سال مالی جاری";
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
            saveFileDialog1.DefaultExt = "bak";
            saveFileDialog1.Filter = "Backup (*.bak)|*.bak|All files (*.*)|*.*";
            button2.Location = new Point(257, 88);
            button2.Name = "button2";
            button2.Size = new Size(252, 25);
            button2.TabIndex = 3;
            button2.Text = "پشتیبان گیری";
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
            Name = "backupDatabase";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "پشتیبان گیری دیتابیس";
            Load += backupDatabase_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
