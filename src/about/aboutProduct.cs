/*
 * Small fixed dialog that fills both of its labels on Load and closes from its single button. The
 * first label shows the owner window's title when the dialog has an owner, and otherwise
 * Application.ProductName.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace accounting.about
{
    /// <summary>
    /// Shows the program's name (the main window's title), its version and the key code, as the
    /// main window's version line composes them.
    /// </summary>
    public class aboutProduct : Form
    {
        private Label label1;

        private Label label2;

        private Button button1;

        private IContainer components = null;

        public aboutProduct()
        {
            InitializeComponent();
        }

        private void aboutProduct_Load(object sender, EventArgs e)
        {
            // An empty formsColor keeps the designer's Azure background.
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            label1.Text = Owner != null ? Owner.Text : Application.ProductName;
            string ver = null;
            // ProgramVersion.dll beside the executable is read as plain text, and only its first
            // line is used.
            string fileVersionPath = Application.StartupPath + "\\ProgramVersion.dll";
            if (File.Exists(fileVersionPath))
            {
                using (StreamReader reader = new StreamReader(fileVersionPath))
                {
                    ver = reader.ReadLine();
                }
            }
            // When the file is absent, ver stays null and null is what versionText receives.
            label2.Text = Form1.versionText(ver);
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
            label2 = new Label();
            button1 = new Button();
            SuspendLayout();
            label1.Font = new Font("Tahoma", 11f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Size = new Size(376, 30);
            label1.TextAlign = ContentAlignment.MiddleCenter;
            label2.Location = new Point(12, 55);
            label2.Name = "label2";
            label2.RightToLeft = RightToLeft.No;
            label2.Size = new Size(376, 20);
            label2.TextAlign = ContentAlignment.MiddleCenter;
            button1.Location = new Point(150, 87);
            button1.Name = "button1";
            button1.Size = new Size(100, 25);
            button1.TabIndex = 0;
            button1.Text = "بستن";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            AcceptButton = button1;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(400, 122);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(button1);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "aboutProduct";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "معرفی محصول";
            Load += aboutProduct_Load;
            ResumeLayout(false);
        }
    }
}
