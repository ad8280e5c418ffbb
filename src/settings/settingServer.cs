/*
 * Fills the two text boxes and the check box from server.dll when the form loads. After the user
 * confirms, writes them back as three lines in the same order. The saved values only take effect
 * the next time the program starts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace accounting.settings
{
    /// <summary>
    /// Edits the three lines of server.dll that the server class reads at start-up: the server
    /// name, the database name and the local-server flag ("yes"/"no").
    /// </summary>
    public class settingServer : Form
    {
        private GroupBox groupBox1;

        private Label label1;

        private Label label2;

        private TextBox textBox1;

        private TextBox textBox2;

        private CheckBox checkBox1;

        private Button button1;

        private Button button2;

        private IContainer components = null;

        public settingServer()
        {
            InitializeComponent();
        }

        private void settingServer_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            // The relative path is resolved against the current working directory; a missing file
            // leaves every field empty.
            if (File.Exists("server.dll"))
            {
                string[] lines = File.ReadAllLines("server.dll");
                textBox1.Text = lines.Length > 0 ? lines[0].Trim() : "";
                textBox2.Text = lines.Length > 1 ? lines[1].Trim() : "";
                // Only a third line that is exactly "yes" after trimming checks the box; "Yes",
                // "no" or a missing line leave it clear.
                checkBox1.Checked = lines.Length > 2 && lines[2].Trim() == "yes";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The non-short-circuit | evaluates both tests; either field being blank blocks
            // saving.
            if (textBox1.Text.Trim() == "" | textBox2.Text.Trim() == "")
            {
                MessageBox.Show(this, ".لطفاً نام سرور و نام دیتابیس را وارد کنید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // No is the default button, so pressing Enter leaves the file unchanged.
            if (DialogResult.Yes != MessageBox.Show(this, " آیا می خواهید تنظیمات سرور را ذخیره کنید ؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign))
            {
                return;
            }
            // This StreamWriter overwrites the whole file, so any lines past the third are not
            // kept.
            using (StreamWriter sw = new StreamWriter("server.dll"))
            {
                sw.WriteLine(textBox1.Text.Trim());
                sw.WriteLine(textBox2.Text.Trim());
                // Writes lowercase yes or no, which matches the comparison made on load.
                sw.WriteLine(checkBox1.Checked ? "yes" : "no");
            }
            MessageBox.Show(this, ".تنظیمات سرور ذخیره شد و پس از اجرای مجدد برنامه اعمال می شود", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            checkBox1 = new CheckBox();
            button1 = new Button();
            button2 = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(textBox2);
            groupBox1.Controls.Add(checkBox1);
            groupBox1.Location = new Point(9, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.RightToLeft = RightToLeft.Yes;
            groupBox1.Size = new Size(400, 110);
            groupBox1.TabStop = false;
            groupBox1.Text = "مشخصات سرور";
            label1.AutoSize = true;
            label1.Location = new Point(310, 22);
            label1.Name = "label1";
            label1.Text = "نام سرور:";
            textBox1.Location = new Point(20, 19);
            textBox1.Name = "textBox1";
            textBox1.RightToLeft = RightToLeft.No;
            textBox1.Size = new Size(280, 21);
            textBox1.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(310, 49);
            label2.Name = "label2";
            label2.Text = "نام دیتابیس:";
            textBox2.Location = new Point(20, 46);
            textBox2.Name = "textBox2";
            textBox2.RightToLeft = RightToLeft.No;
            textBox2.Size = new Size(280, 21);
            textBox2.TabIndex = 1;
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(200, 78);
            checkBox1.Name = "checkBox1";
            checkBox1.TabIndex = 2;
            checkBox1.Text = "سرور روی همین رایانه است";
            checkBox1.UseVisualStyleBackColor = true;
            button1.Location = new Point(157, 118);
            button1.Name = "button1";
            button1.Size = new Size(252, 25);
            button1.TabIndex = 3;
            button1.Text = "ذخیره تنظیمات";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            button2.Location = new Point(9, 118);
            button2.Name = "button2";
            button2.Size = new Size(101, 25);
            button2.TabIndex = 4;
            button2.Text = "انصراف/خروج";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(418, 152);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "settingServer";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تنظیم سرور";
            Load += settingServer_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
