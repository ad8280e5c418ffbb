/*
 * On load, each visible top-level menu item gets a title button in order; the nine designer
 * buttons are reused, more are created as needed, and unused designer buttons are hidden. A title
 * click either runs a section that has no drop-down items or toggles the list of its items, which
 * are inserted into the flow panel right after the title. At most one section is open at a time:
 * openTitle records it, and closeSection removes its item controls before another opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace accounting
{
    /// <summary>
    /// The vertical menu at the right of the main window. It mirrors the main window's own menu
    /// (MdiParent.MainMenuStrip): one title button per section, and a click on a title lists the
    /// section's items as buttons below it; a click on an item runs that menu item.
    /// </summary>
    public class menus : Form
    {
        private FlowLayoutPanel panel1;

        public Button button1;

        public Button button13;

        public Button button19;

        public Button button25;

        public Button button34;

        public Button button49;

        public Button button50;

        public Button button60;

        public Button button71;

        /// <summary>
        /// The title button whose section is currently expanded, or null when none is.
        /// </summary>
        private Button openTitle = null;

        private IContainer components = null;

        public menus()
        {
            InitializeComponent();
        }

        private void menus_Load(object sender, EventArgs e)
        {
            if (MdiParent == null || MdiParent.MainMenuStrip == null)
            {
                return;
            }
            Button[] titles = { button1, button13, button19, button25, button34, button49, button50, button60, button71 };
            int i = 0;
            // Example: with eleven visible sections, the nine designer buttons take the first nine
            // and two new buttons are added; with seven, button60 and button71 are hidden by the
            // loop below.
            foreach (ToolStripItem item in MdiParent.MainMenuStrip.Items)
            {
                // Separators and hidden sections get no title and do not advance i.
                if (!(item is ToolStripMenuItem) || !item.Available)
                {
                    continue;
                }
                Button title;
                if (i < titles.Length)
                {
                    title = titles[i];
                }
                else
                {
                    // Sections beyond the nine designer buttons get a title button of the same look,
                    // so they take the title colour that Form1 gave button1.
                    title = newButton(button1.Width, button1.Height);
                    title.BackColor = button1.BackColor;
                    title.Font = button1.Font;
                    title.Click += title_Click;
                    panel1.Controls.Add(title);
                }
                title.Text = item.Text;
                title.Tag = item;
                title.Visible = true;
                i++;
            }
            for (; i < titles.Length; i++)
            {
                titles[i].Visible = false;
            }
        }

        private void title_Click(object sender, EventArgs e)
        {
            Button title = (Button)sender;
            ToolStripMenuItem section = (ToolStripMenuItem)title.Tag;
            if (section == null)
            {
                return;
            }
            if (section.DropDownItems.Count == 0)
            {
                section.PerformClick();
                return;
            }
            // Read before closeSection, which clears openTitle; so a second click on the open
            // title only closes it.
            bool wasOpen = openTitle == title;
            closeSection();
            if (wasOpen)
            {
                return;
            }
            openTitle = title;
            // Items are inserted from the title's position, so they appear directly below it in
            // the top-down flow.
            int index = panel1.Controls.GetChildIndex(title);
            addItems(section, 0, ref index);
        }

        // Adds a button per item of the section right after its title; a nested menu shows its
        // caption as a label and its own items indented below it.
        private void addItems(ToolStripMenuItem parent, int depth, ref int index)
        {
            foreach (ToolStripItem child in parent.DropDownItems)
            {
                ToolStripMenuItem item = child as ToolStripMenuItem;
                if (item == null || !item.Available)
                {
                    continue;
                }
                Control c;
                // Each level is indented by 20 pixels: with button1 255 wide, depth 0 items are
                // 235 wide and depth 1 items are 215.
                if (item.DropDownItems.Count > 0)
                {
                    c = new Label { Text = item.Text, AutoSize = false, Width = button1.Width - 20 * (depth + 1), Height = 22, TextAlign = ContentAlignment.MiddleRight, Font = new Font(Font, FontStyle.Bold) };
                }
                else
                {
                    Button b = newButton(button1.Width - 20 * (depth + 1), 26);
                    b.Text = item.Text;
                    // The button copies the menu item's enabled state as it is when the section
                    // opens.
                    b.Enabled = item.Enabled;
                    b.Click += item_Click;
                    c = b;
                }
                c.Tag = item;
                panel1.Controls.Add(c);
                // index is passed by ref so nested calls keep counting, and each control lands
                // right after the previous one.
                panel1.Controls.SetChildIndex(c, ++index);
                if (item.DropDownItems.Count > 0)
                {
                    addItems(item, depth + 1, ref index);
                }
            }
        }

        private void closeSection()
        {
            if (openTitle == null)
            {
                return;
            }
            // Walks backwards because RemoveAt shifts later controls down. Only controls whose
            // menu item has an OwnerItem, meaning items below a section, are removed, so the
            // top-level title buttons stay. Removed controls are disposed, since removal alone
            // does not dispose them.
            for (int i = panel1.Controls.Count - 1; i >= 0; i--)
            {
                Control c = panel1.Controls[i];
                if (c.Tag is ToolStripMenuItem && ((ToolStripMenuItem)c.Tag).OwnerItem != null)
                {
                    panel1.Controls.RemoveAt(i);
                    c.Dispose();
                }
            }
            openTitle = null;
        }

        private void item_Click(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)((Control)sender).Tag).PerformClick();
        }

        private static Button newButton(int width, int height)
        {
            // UseVisualStyleBackColor is false so that an assigned BackColor is drawn.
            return new Button { Width = width, Height = height, TextAlign = ContentAlignment.MiddleRight, UseVisualStyleBackColor = false };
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
        /// AutoScaleMode None keeps the pixel sizes used for the buttons; the panel stacks controls
        /// top-down without wrapping and scrolls when they overflow.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new FlowLayoutPanel();
            button1 = newButton(255, 30);
            button13 = newButton(255, 30);
            button19 = newButton(255, 30);
            button25 = newButton(255, 30);
            button34 = newButton(255, 30);
            button49 = newButton(255, 30);
            button50 = newButton(255, 30);
            button60 = newButton(255, 30);
            button71 = newButton(255, 30);
            panel1.SuspendLayout();
            SuspendLayout();
            foreach (Button title in new[] { button1, button13, button19, button25, button34, button49, button50, button60, button71 })
            {
                title.BackColor = Color.Lavender;
                title.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
                title.Click += title_Click;
                panel1.Controls.Add(title);
            }
            button1.Name = "button1";
            button13.Name = "button13";
            button19.Name = "button19";
            button25.Name = "button25";
            button34.Name = "button34";
            button49.Name = "button49";
            button50.Name = "button50";
            button60.Name = "button60";
            button71.Name = "button71";
            panel1.AutoScroll = true;
            panel1.Dock = DockStyle.Fill;
            panel1.FlowDirection = FlowDirection.TopDown;
            panel1.WrapContents = false;
            panel1.Name = "panel1";
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Azure;
            ClientSize = new Size(280, 600);
            ControlBox = false;
            Controls.Add(panel1);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "menus";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "منو";
            Load += menus_Load;
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
