/*
 * Gathers every leaf command of the main window's menu strip once, on load, and lets the user
 * filter the commands and run one. addItems walks the menu tree into items, and each change of
 * textBox1 rebuilds listBox1 by matching the cleaned typed text against each item's caption path
 * from pathOf. Running the pick clicks the menu item itself, so the command runs exactly as it
 * would from the menu. The pick can be run by the button, by Enter through AcceptButton or by a
 * double-click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace accounting
{
    /// <summary>
    /// Finds items of the main window's menu by part of their caption and runs the one picked.
    /// The toolbar opens it modal without an owner, so the main window is looked up among the
    /// open forms.
    /// </summary>
    public class searchBar : Form
    {
        private Label label1;

        private TextBox textBox1;

        private ListBox listBox1;

        private Button button1;

        private Button button2;

        /// <summary>
        /// Filled only by Load, in menu order; the filter reads it on every keystroke and never
        /// changes it.
        /// </summary>
        private readonly List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();

        private IContainer components = null;

        public searchBar()
        {
            InitializeComponent();
        }

        private void searchBar_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            // With no Form1 open or no main menu, items stays empty and the list shows nothing.
            Form1 main = Application.OpenForms.OfType<Form1>().FirstOrDefault();
            if (main != null && main.MainMenuStrip != null)
            {
                addItems(main.MainMenuStrip.Items);
            }
            // Runs the filter once with an empty box: caption returns an empty string and IndexOf
            // of an empty string returns 0, so every command is listed and the first is selected.
            textBox1_TextChanged(sender, e);
        }

        // Collects the items that run a job, those without a submenu of their own.
        private void addItems(ToolStripItemCollection menuItems)
        {
            foreach (ToolStripItem child in menuItems)
            {
                ToolStripMenuItem item = child as ToolStripMenuItem;
                // Separators and other non-menu items are skipped, as are unavailable items
                // together with their whole submenu.
                if (item == null || !item.Available)
                {
                    continue;
                }
                if (item.DropDownItems.Count > 0)
                {
                    addItems(item.DropDownItems);
                }
                else
                {
                    items.Add(item);
                }
            }
        }

        // Menu captions stretch words with the kashida and double spaces; both are dropped so that
        // typed text matches.
        private static string caption(string text)
        {
            // Only the space character splits and empty pieces are dropped, so "  New   invoice "
            // becomes "New invoice".
            return string.Join(" ", text.Replace("ـ", "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            string typed = caption(textBox1.Text);
            listBox1.Items.Clear();
            foreach (ToolStripMenuItem item in items)
            {
                string path = pathOf(item);
                // The match may fall anywhere in the path, parent captions included, so typing a
                // menu's caption lists every command below it.
                if (path.IndexOf(typed, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // DisplayMember is "Key", so the list shows the path and keeps the menu item
                    // in Value for button1_Click.
                    listBox1.Items.Add(new KeyValuePair<string, ToolStripMenuItem>(path, item));
                }
            }
            if (listBox1.Items.Count > 0)
            {
                // Preselecting the first match lets Enter run it at once.
                listBox1.SelectedIndex = 0;
            }
        }

        private static string pathOf(ToolStripMenuItem item)
        {
            string path = caption(item.Text);
            // Walks OwnerItem upward until it passes a top-level item, whose owner item is null; a
            // leaf "Open" under "Files" under "Tools" gives "Open ‹ Files ‹ Tools".
            for (ToolStripItem parent = item.OwnerItem; parent != null; parent = parent.OwnerItem)
            {
                path = path + " ‹ " + caption(parent.Text);
            }
            return path;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null)
            {
                MessageBox.Show(this, ".لطفاً یکی از گزینه های منو را انتخاب کنید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            ToolStripMenuItem item = ((KeyValuePair<string, ToolStripMenuItem>)listBox1.SelectedItem).Value;
            Close();
            item.PerformClick();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the list so the arrow keys walk the matches; with no matches
            // the focus stays in the box.
            if (e.KeyCode == Keys.Down && listBox1.Items.Count > 0)
            {
                listBox1.Select();
            }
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
            textBox1 = new TextBox();
            listBox1 = new ListBox();
            button1 = new Button();
            button2 = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(390, 15);
            label1.Name = "label1";
            label1.Text = "جستجو:";
            textBox1.Location = new Point(12, 12);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(370, 21);
            textBox1.TabIndex = 0;
            textBox1.TextChanged += textBox1_TextChanged;
            textBox1.KeyDown += textBox1_KeyDown;
            listBox1.DisplayMember = "Key";
            listBox1.Location = new Point(12, 40);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(430, 238);
            listBox1.TabIndex = 1;
            listBox1.DoubleClick += button1_Click;
            button1.Location = new Point(242, 285);
            button1.Name = "button1";
            button1.Size = new Size(200, 25);
            button1.TabIndex = 2;
            button1.Text = "اجرا";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            button2.Location = new Point(12, 285);
            button2.Name = "button2";
            button2.Size = new Size(101, 25);
            button2.TabIndex = 3;
            button2.Text = "انصراف/خروج";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            AcceptButton = button1;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(454, 318);
            Controls.Add(label1);
            Controls.Add(textBox1);
            Controls.Add(listBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "searchBar";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "جستجوی منو برنامه";
            Load += searchBar_Load;
            ResumeLayout(false);
        }
    }
}
