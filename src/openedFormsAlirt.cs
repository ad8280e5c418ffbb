/*
 * Shows a fixed dialog with a message and a list of the open screens' titles it is given, and one
 * button that closes it. Null slots of the passed array are skipped, so only real titles appear.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace accounting
{
    /// <summary>
    /// Lists the titles of the open screens that must be closed before the financial year can
    /// change. The caller passes a fixed-size array whose unused slots are null.
    /// </summary>
    public class openedFormsAlirt : Form
    {
        private Label label1;

        private ListBox listBox1;

        private Button button1;

        private IContainer components = null;

        public openedFormsAlirt(string[] stackValue)
        {
            InitializeComponent();
            // stackValue itself must not be null, since foreach over a null array throws.
            foreach (string title in stackValue)
            {
                if (title != null)
                {
                    listBox1.Items.Add(title);
                }
            }
        }

        private void openedFormsAlirt_Load(object sender, EventArgs e)
        {
            // An empty colour setting keeps the Azure background set in InitializeComponent.
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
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
            listBox1 = new ListBox();
            button1 = new Button();
            SuspendLayout();
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(360, 35);
            label1.Text = ".برای تغییر سال مالی ابتدا فرم های باز زیر را ببندید";
            listBox1.Location = new Point(12, 47);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(360, 160);
            listBox1.TabIndex = 0;
            button1.Location = new Point(142, 215);
            button1.Name = "button1";
            button1.Size = new Size(100, 25);
            button1.TabIndex = 1;
            button1.Text = "تایید";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            AcceptButton = button1;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(384, 250);
            Controls.Add(label1);
            Controls.Add(listBox1);
            Controls.Add(button1);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "openedFormsAlirt";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "فرم های باز";
            Load += openedFormsAlirt_Load;
            ResumeLayout(false);
        }
    }
}
