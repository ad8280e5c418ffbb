/*
 * Shows the values of the settings row in five check boxes, six colour boxes and three notice
 * lists, and on save writes all fourteen back with one UPDATE. Load fills the controls from the
 * first row returned. button1 asks for confirmation, binds each control to its column and runs the
 * update on the shared data.com and data.con. It then creates a setting to reload the values and
 * closes. The layout and the item lists come from InitializeComponent, and the order of the notice
 * items fixes the numbers that are stored.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.settings
{
    /// <summary>
    /// Edits the display and alert columns of the settings row: the clocks, the menus and
    /// toolbar, their colours and the cheque notices. The saved values are read back into
    /// setting at once; the main window applies most of them at its next start or login.
    /// </summary>
    public class notificationsSettings : Form
    {
        private GroupBox groupBox1;

        private GroupBox groupBox2;

        private GroupBox groupBox3;

        private CheckBox checkBox1;

        private CheckBox checkBox2;

        private CheckBox checkBox3;

        private CheckBox checkBox4;

        private CheckBox checkBox5;

        private Label label1;

        private Label label2;

        private Label label3;

        private Label label4;

        private Label label5;

        private Label label6;

        private Label label7;

        private Label label8;

        private Label label9;

        private ComboBox comboBox1;

        private ComboBox comboBox2;

        private ComboBox comboBox3;

        private ComboBox comboBox4;

        private ComboBox comboBox5;

        private ComboBox comboBox6;

        private ComboBox comboBox7;

        private ComboBox comboBox8;

        private ComboBox comboBox9;

        private Button button1;

        private Button button2;

        private IContainer components = null;

        public notificationsSettings()
        {
            InitializeComponent();
        }

        private void notificationsSettings_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            // Expects the table to hold a row; only the first one is read.
            DataRow row = data.dAdapter("settings", "select * from settings").Rows[0];
            // The bit columns arrive as "True" or "False" text, which Convert.ToBoolean parses; a
            // null column gives an empty string and throws.
            checkBox1.Checked = Convert.ToBoolean(row["analogClock"].ToString());
            checkBox2.Checked = Convert.ToBoolean(row["digitalClock"].ToString());
            checkBox3.Checked = Convert.ToBoolean(row["displayVerticalMenu"].ToString());
            checkBox4.Checked = Convert.ToBoolean(row["displayHorizontalMenu"].ToString());
            checkBox5.Checked = Convert.ToBoolean(row["showHorizontalMenu"].ToString());
            // The colour boxes keep the default editable style, so any stored name shows, even one
            // outside the KnownColor list.
            comboBox1.Text = row["menuColor"].ToString();
            comboBox2.Text = row["subMenuColor"].ToString();
            comboBox3.Text = row["horizontalMenuColor"].ToString();
            comboBox4.Text = row["cascadingMenuColor"].ToString();
            comboBox5.Text = row["cascadingTitleMenuColor"].ToString();
            comboBox6.Text = row["formsColor"].ToString();
            // Each notice list has three entries, so a stored number above 2 or below -1 makes
            // SelectedIndex throw.
            comboBox7.SelectedIndex = Convert.ToInt32(row["showTheCheckSentToTheBank"].ToString());
            comboBox8.SelectedIndex = Convert.ToInt32(row["showPastDueChecksReceived"].ToString());
            comboBox9.SelectedIndex = Convert.ToInt32(row["displayOfOverdueStoreChecks"].ToString());
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // No is the default button, so Enter alone does not save.
            if (DialogResult.Yes != MessageBox.Show(this, " آیا می خواهید تنظیمات نمایش هشدار ها و منو ها را ذخیره کنید ؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign))
            {
                return;
            }
            // The update has no WHERE clause, so every row of settings receives these values.
            data.com = new SqlCommand("update settings set analogClock=@analogClock,digitalClock=@digitalClock,displayVerticalMenu=@displayVerticalMenu,displayHorizontalMenu=@displayHorizontalMenu,showHorizontalMenu=@showHorizontalMenu,menuColor=@menuColor,subMenuColor=@subMenuColor,horizontalMenuColor=@horizontalMenuColor,cascadingMenuColor=@cascadingMenuColor,cascadingTitleMenuColor=@cascadingTitleMenuColor,formsColor=@formsColor,showTheCheckSentToTheBank=@showTheCheckSentToTheBank,showPastDueChecksReceived=@showPastDueChecksReceived,displayOfOverdueStoreChecks=@displayOfOverdueStoreChecks", data.con);
            data.com.Parameters.AddWithValue("@analogClock", checkBox1.Checked);
            data.com.Parameters.AddWithValue("@digitalClock", checkBox2.Checked);
            data.com.Parameters.AddWithValue("@displayVerticalMenu", checkBox3.Checked);
            data.com.Parameters.AddWithValue("@displayHorizontalMenu", checkBox4.Checked);
            data.com.Parameters.AddWithValue("@showHorizontalMenu", checkBox5.Checked);
            // Colour names are saved trimmed; an empty box saves an empty name.
            data.com.Parameters.AddWithValue("@menuColor", comboBox1.Text.Trim());
            data.com.Parameters.AddWithValue("@subMenuColor", comboBox2.Text.Trim());
            data.com.Parameters.AddWithValue("@horizontalMenuColor", comboBox3.Text.Trim());
            data.com.Parameters.AddWithValue("@cascadingMenuColor", comboBox4.Text.Trim());
            data.com.Parameters.AddWithValue("@cascadingTitleMenuColor", comboBox5.Text.Trim());
            data.com.Parameters.AddWithValue("@formsColor", comboBox6.Text.Trim());
            // The saved value is the list position, in the same numbering that Load reads back.
            data.com.Parameters.AddWithValue("@showTheCheckSentToTheBank", comboBox7.SelectedIndex);
            data.com.Parameters.AddWithValue("@showPastDueChecksReceived", comboBox8.SelectedIndex);
            data.com.Parameters.AddWithValue("@displayOfOverdueStoreChecks", comboBox9.SelectedIndex);
            data.open();
            data.com.ExecuteNonQuery();
            data.close();
            new setting();
            MessageBox.Show(this, ".تنظیمات ذخیره شد؛ نمایش منو ها و ساعت ها پس از ورود مجدد اعمال می شود", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
        /// The loops place controls by index: check boxes 1 to 3 sit on the row at y 20, at x 390,
        /// 210 and 30, and boxes 4 and 5 sit on the row at y 45. Colour boxes alternate between x
        /// 280 and x 10 in three rows 26 apart, each with its label 140 to the right. Tab order
        /// runs check boxes 0 to 4, colours 5 to 10, notices 11 to 13 and buttons 14 and 15.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            groupBox3 = new GroupBox();
            checkBox1 = new CheckBox();
            checkBox2 = new CheckBox();
            checkBox3 = new CheckBox();
            checkBox4 = new CheckBox();
            checkBox5 = new CheckBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            comboBox1 = new ComboBox();
            comboBox2 = new ComboBox();
            comboBox3 = new ComboBox();
            comboBox4 = new ComboBox();
            comboBox5 = new ComboBox();
            comboBox6 = new ComboBox();
            comboBox7 = new ComboBox();
            comboBox8 = new ComboBox();
            comboBox9 = new ComboBox();
            button1 = new Button();
            button2 = new Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // Display: clocks, menus and the toolbar.
            groupBox1.Location = new Point(9, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.RightToLeft = RightToLeft.Yes;
            groupBox1.Size = new Size(540, 75);
            groupBox1.TabStop = false;
            groupBox1.Text = "نمایش";
            CheckBox[] checks = { checkBox1, checkBox2, checkBox3, checkBox4, checkBox5 };
            string[] checkTexts = { "نمایش ساعت آنالوگ", "نمایش ساعت دیجیتال", "نمایش منوی عمودی", "نمایش منوی کناری (افقی)", "نمایش نوار ابزار" };
            for (int i = 0; i < checks.Length; i++)
            {
                checks[i].AutoSize = true;
                checks[i].Location = new Point(i < 3 ? 390 - 180 * i : 390 - 180 * (i - 3), i < 3 ? 20 : 45);
                checks[i].Name = "checkBox" + (i + 1);
                checks[i].Size = new Size(140, 17);
                checks[i].TabIndex = i;
                checks[i].Text = checkTexts[i];
                checks[i].UseVisualStyleBackColor = true;
                groupBox1.Controls.Add(checks[i]);
            }
            // Colours: names for Color.FromName; an empty name keeps the built-in colour.
            groupBox2.Location = new Point(9, 80);
            groupBox2.Name = "groupBox2";
            groupBox2.RightToLeft = RightToLeft.Yes;
            groupBox2.Size = new Size(540, 100);
            groupBox2.TabStop = false;
            groupBox2.Text = "رنگ ها";
            ComboBox[] colours = { comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6 };
            Label[] colourLabels = { label1, label2, label3, label4, label5, label6 };
            string[] colourTexts = { "رنگ منو:", "رنگ زیر منو:", "رنگ منوی افقی:", "رنگ منوی عمودی:", "رنگ عنوان منوی عمودی:", "رنگ فرم ها:" };
            string[] names = Enum.GetNames(typeof(KnownColor));
            for (int i = 0; i < colours.Length; i++)
            {
                int x = i % 2 == 0 ? 280 : 10;
                int y = 20 + 26 * (i / 2);
                colourLabels[i].AutoSize = true;
                colourLabels[i].Location = new Point(x + 140, y + 3);
                colourLabels[i].Name = "label" + (i + 1);
                colourLabels[i].Text = colourTexts[i];
                colours[i].Items.AddRange(names);
                colours[i].Location = new Point(x, y);
                colours[i].Name = "comboBox" + (i + 1);
                colours[i].RightToLeft = RightToLeft.No;
                colours[i].Size = new Size(130, 21);
                colours[i].TabIndex = 5 + i;
                groupBox2.Controls.Add(colourLabels[i]);
                groupBox2.Controls.Add(colours[i]);
            }
            // Cheque notices: 0, 1 and 2 as setting.cs describes them.
            groupBox3.Location = new Point(9, 183);
            groupBox3.Name = "groupBox3";
            groupBox3.RightToLeft = RightToLeft.Yes;
            groupBox3.Size = new Size(540, 100);
            groupBox3.TabStop = false;
            groupBox3.Text = "هشدار چک ها";
            ComboBox[] notices = { comboBox7, comboBox8, comboBox9 };
            Label[] noticeLabels = { label7, label8, label9 };
            string[] noticeTexts = { "چک های ارسالی به بانک:", "چک های دریافتی سررسید گذشته:", "چک های سررسید فروشگاه:" };
            for (int i = 0; i < notices.Length; i++)
            {
                noticeLabels[i].AutoSize = true;
                noticeLabels[i].Location = new Point(360, 23 + 26 * i);
                noticeLabels[i].Name = "label" + (7 + i);
                noticeLabels[i].Text = noticeTexts[i];
                notices[i].DropDownStyle = ComboBoxStyle.DropDownList;
                if (i < 2)
                {
                    notices[i].Items.AddRange(new object[] { "نمایش چک هایی که نقد شده اند", "نمایش چک هایی که نقد نشده اند", "نمایش هر دو حالت" });
                }
                else
                {
                    notices[i].Items.AddRange(new object[] { "سررسید امروز و بعد از امروز", "سررسید بعد از امروز", "نمایش هر دو حالت" });
                }
                notices[i].Location = new Point(10, 20 + 26 * i);
                notices[i].Name = "comboBox" + (7 + i);
                notices[i].Size = new Size(340, 21);
                notices[i].TabIndex = 11 + i;
                groupBox3.Controls.Add(noticeLabels[i]);
                groupBox3.Controls.Add(notices[i]);
            }
            button1.Location = new Point(297, 289);
            button1.Name = "button1";
            button1.Size = new Size(252, 25);
            button1.TabIndex = 14;
            button1.Text = "ذخیره تنظیمات";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            button2.Location = new Point(9, 289);
            button2.Name = "button2";
            button2.Size = new Size(101, 25);
            button2.TabIndex = 15;
            button2.Text = "انصراف/خروج";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(558, 322);
            Controls.Add(groupBox1);
            Controls.Add(groupBox2);
            Controls.Add(groupBox3);
            Controls.Add(button1);
            Controls.Add(button2);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "notificationsSettings";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تنظیمات نمایش هشدار ها و منو ها";
            Load += notificationsSettings_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
        }
    }
}
