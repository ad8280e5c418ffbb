/*
 * Lists the days that have an error log, newest first, and loads the whole file for the chosen day
 * into a read-only box. The date in the combo box is turned back into the file name. Listing and
 * reading must therefore use the same eight-digit form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace accounting.settings
{
    /// <summary>
    /// Shows the per-day error files that LogManager writes (log yyyyMMdd.log in the log folder
    /// beside the program): the user picks a date and its file is shown.
    /// </summary>
    public class reviewErrors : Form
    {
        private Label label1;

        private ComboBox comboBox1;

        private TextBox textBox1;

        private Button button1;

        private IContainer components = null;

        public reviewErrors()
        {
            InitializeComponent();
        }

        private void reviewErrors_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            if (Directory.Exists(LogManager.folderPath))
            {
                // Files are matched by the pattern only; a name whose part after "log" is not
                // eight characters long is skipped below.
                string[] files = Directory.GetFiles(LogManager.folderPath, "log*.log");
                // All paths share the folder and the date part has a fixed width, so sorting by
                // name sorts by date; Reverse then puts the newest day first.
                Array.Sort(files);
                Array.Reverse(files);
                foreach (string file in files)
                {
                    // log14020507.log is listed as 1402/05/07, the newest first.
                    string day = Path.GetFileNameWithoutExtension(file).Substring(3);
                    if (day.Length == 8)
                    {
                        comboBox1.Items.Add(day.Substring(0, 4) + "/" + day.Substring(4, 2) + "/" + day.Substring(6, 2));
                    }
                }
            }
            // No folder, no log file, or only badly named files leave the list empty, and the box
            // shows a no-errors message instead.
            if (comboBox1.Items.Count == 0)
            {
                textBox1.Text = "خطایی ثبت نشده است.";
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Undoes the formatting done on load, e.g. 1402/05/07 reads log14020507.log from the
            // log folder.
            textBox1.Text = File.ReadAllText(Path.Combine(LogManager.folderPath, "log" + comboBox1.Text.Replace("/", "") + ".log"));
        }

        private void button1_Click(object sender, EventArgs e)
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
            comboBox1 = new ComboBox();
            textBox1 = new TextBox();
            button1 = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(560, 15);
            label1.Name = "label1";
            label1.Text = "تاریخ:";
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Location = new Point(430, 12);
            comboBox1.Name = "comboBox1";
            comboBox1.RightToLeft = RightToLeft.No;
            comboBox1.Size = new Size(120, 21);
            comboBox1.TabIndex = 0;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            textBox1.Location = new Point(12, 40);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.RightToLeft = RightToLeft.No;
            textBox1.ScrollBars = ScrollBars.Both;
            textBox1.Size = new Size(586, 360);
            textBox1.TabIndex = 1;
            textBox1.WordWrap = false;
            button1.Location = new Point(12, 407);
            button1.Name = "button1";
            button1.Size = new Size(101, 25);
            button1.TabIndex = 2;
            button1.Text = "انصراف/خروج";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(610, 440);
            Controls.Add(label1);
            Controls.Add(comboBox1);
            Controls.Add(textBox1);
            Controls.Add(button1);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "reviewErrors";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "بررسی خطاهای برنامه";
            Load += reviewErrors_Load;
            ResumeLayout(false);
        }
    }
}
