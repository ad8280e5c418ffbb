/*
 * Builds a right-to-left tree from the parent window's main menu when the form loads, and runs the
 * matching menu item when a leaf is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace accounting
{
    /// <summary>
    /// The menu panel at the left of the main window: a tree of the main window's own menu
    /// (MdiParent.MainMenuStrip), sections as branches; a click on a leaf runs that menu item.
    /// </summary>
    public class horizontalMenu : Form
    {
        private TreeView treeView1;

        private IContainer components = null;

        public horizontalMenu()
        {
            InitializeComponent();
        }

        private void horizontalMenu_Load(object sender, EventArgs e)
        {
            treeView1.BackColor = BackColor;
            // Without an MDI parent or a main menu strip the tree stays empty; the tree is built
            // once here, so later changes to the menu do not show in it.
            if (MdiParent != null && MdiParent.MainMenuStrip != null)
            {
                addNodes(treeView1.Nodes, MdiParent.MainMenuStrip.Items);
            }
        }

        /// <summary>
        /// Recurses depth-first. Separators, other non-menu items and items that are not Available
        /// are skipped together with all their children. Each node keeps its menu item in Tag for
        /// the click handler.
        /// </summary>
        private static void addNodes(TreeNodeCollection nodes, ToolStripItemCollection items)
        {
            foreach (ToolStripItem child in items)
            {
                ToolStripMenuItem item = child as ToolStripMenuItem;
                if (item == null || !item.Available)
                {
                    continue;
                }
                TreeNode node = nodes.Add(item.Text);
                node.Tag = item;
                addNodes(node.Nodes, item.DropDownItems);
            }
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only leaves run their item; a node with children just expands or collapses, so a
            // section without drop-down items runs like any leaf.
            if (e.Node.Nodes.Count == 0)
            {
                ((ToolStripMenuItem)e.Node.Tag).PerformClick();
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
            treeView1 = new TreeView();
            SuspendLayout();
            treeView1.BorderStyle = BorderStyle.None;
            treeView1.Dock = DockStyle.Fill;
            treeView1.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            treeView1.ItemHeight = 22;
            treeView1.Name = "treeView1";
            treeView1.RightToLeft = RightToLeft.Yes;
            treeView1.RightToLeftLayout = true;
            treeView1.NodeMouseClick += treeView1_NodeMouseClick;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(230, 600);
            ControlBox = false;
            Controls.Add(treeView1);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "horizontalMenu";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "منوی افقی";
            Load += horizontalMenu_Load;
            ResumeLayout(false);
        }
    }
}
