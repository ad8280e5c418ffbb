/*
 * Asks for confirmation, then replaces the settings row with one holding the column defaults, and
 * reloads the settings in memory.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting
{
    /// <summary>
    /// Puts the settings row back to the defaults of the settings table: the row is deleted and
    /// inserted again with its default values, then read back into setting.
    /// </summary>
    public class resetApplication : Form
    {
        private Label label1;

        private Button button1;

        private Button button2;

        private IContainer components = null;

        public resetApplication()
        {
            InitializeComponent();
        }

        private void resetApplication_Load(object sender, EventArgs e)
        {
            // An empty formsColor keeps the form's own Azure background.
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter alone does not reset the settings.
            if (DialogResult.Yes != MessageBox.Show(this, " آیا می خواهید همه تنظیمات برنامه به حالت پیش فرض برگردد ؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign))
            {
                return;
            }
            // One batch deletes every settings row and inserts a single row with each column's
            // default value.
            data.com = new SqlCommand("delete settings; insert into settings default values", data.con);
            data.open();
            data.com.ExecuteNonQuery();
            data.close();
            // The setting constructor is called only to read the new row; the object it creates is
            // discarded.
            new setting();
            MessageBox.Show(this, ".تنظیمات برنامه به حالت پیش فرض برگشت؛ نمایش منو ها و رنگ ها پس از ورود مجدد اعمال می شود", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
            label1 = new Label();
            button1 = new Button();
            button2 = new Button();
            SuspendLayout();
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            label1.Size = new Size(396, 45);
            label1.Text = "با ریست تنظیمات، رنگ ها، منو ها، ساعت ها، هشدار ها و سایر تنظیمات برنامه به حالت پیش فرض برمی گردد.";
            button1.Location = new Point(156, 63);
            button1.Name = "button1";
            button1.Size = new Size(252, 25);
            button1.TabIndex = 0;
            button1.Text = "ریست تنظیمات برنامه";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            button2.Location = new Point(12, 63);
            button2.Name = "button2";
            button2.Size = new Size(101, 25);
            button2.TabIndex = 1;
            button2.Text = "انصراف/خروج";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(420, 97);
            Controls.Add(label1);
            Controls.Add(button1);
            Controls.Add(button2);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "resetApplication";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ریست تنظیمات برنامه";
            Load += resetApplication_Load;
            ResumeLayout(false);
        }
    }
}
