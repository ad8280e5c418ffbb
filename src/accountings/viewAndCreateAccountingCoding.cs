/*
 * Shows the chart of accounts as a tree and adds or deletes headings. Selecting a node copies its
 * code into textBox3, and button1 takes that code as the parent of a new heading one level deeper,
 * up to level 3. button2 deletes the selected heading only when no document line uses it and it
 * has no child node. After each change the tree is rebuilt from the table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.accountings
{
    /// <summary>
    /// The chart of accounts as a tree (group › general › subsidiary). A new heading goes under the
    /// parent code in textBox3 (the chosen node; empty for a group) with its floating-detail
    /// flags; a code already used is refused, and so is deleting a heading that document lines or
    /// other headings use.
    /// </summary>
    public class viewAndCreateAccountingCoding : Form
    {
        private TreeView treeView1;
        private GroupBox groupBox1;
        private Label label1, label2, label3;
        private TextBox textBox1, textBox2, textBox3;
        private CheckBox checkBox1, checkBox2, checkBox3, checkBox4, checkBox5;
        private Button button1, button2, button3;
        private IContainer components = null;

        public viewAndCreateAccountingCoding()
        {
            InitializeComponent();
        }

        private void viewAndCreateAccountingCoding_Load(object sender, EventArgs e)
        {
            // An empty setting keeps the Azure set in InitializeComponent.
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            tree();
        }

        private static DataTable table(string sql, string code)
        {
            DataTable result = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, data.con))
            {
                adapter.SelectCommand.Parameters.AddWithValue("@code", code);
                adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
                adapter.Fill(result);
            }
            return result;
        }

        /// <summary>Reads the chart into the tree; each node's Name is its code.</summary>
        private void tree()
        {
            // Clearing first keeps the rebuild after an add or delete from duplicating nodes.
            treeView1.Nodes.Clear();
            Dictionary<string, TreeNode> nodes = new Dictionary<string, TreeNode>();
            // Ordering by level puts each parent before its children, so a parent's node is
            // already in nodes when a child arrives. A row whose parentCode matches no node goes
            // at the root.
            foreach (DataRow row in table("select code,title,parentCode from codingAccounting order by level,code", "").Rows)
            {
                // Name holds the bare code, which AfterSelect and the delete read back.
                TreeNode node = new TreeNode(row["code"] + " - " + row["title"]) { Name = row["code"].ToString() };
                TreeNode parent;
                (nodes.TryGetValue(row["parentCode"].ToString(), out parent) ? parent.Nodes : treeView1.Nodes).Add(node);
                nodes[node.Name] = node;
            }
            treeView1.ExpandAll();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any node, at any level, becomes the parent for the next heading; textBox3 can also
            // be typed in.
            textBox3.Text = e.Node.Name;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string code = textBox1.Text.Trim(), parentCode = textBox3.Text.Trim();
            DataTable parent = table("select level from codingAccounting where code=@code", parentCode);
            // An unmatched parentCode gives level 1. A parent at level 2 gives 3, while a parent
            // at level 3 gives 4, which the next check refuses.
            int level = parent.Rows.Count == 0 ? 1 : Convert.ToInt32(parent.Rows[0]["level"]) + 1;
            // A non-empty parent code that matches no heading is refused rather than quietly
            // creating a group.
            if (code == "" || textBox2.Text.Trim() == "" || parentCode != "" && parent.Rows.Count == 0 || level > 3)
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! کد و عنوان سرفصل تکمیل نشده یا سرفصل بالاتر معتبر نیست (زیر سرفصل معین سرفصلی تعریف نمی شود)", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Any result other than "0" is taken as the code being in use.
            if (data.existItem("codingAccounting", "code", "code", code) != "0")
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! این کد قبلاً برای سرفصل دیگری ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The five checkboxes map in order to accountSide, cash, bankAccount, costCenter and
            // fund. The row also records the store, user and full date.
            data.com = new SqlCommand("insert into codingAccounting (code,storeCode,title,level,parentCode,accountSide,cash,bankAccount,costCenter,fund,userEntry,historyEntry) values (@code,@storeCode,@title,@level,@parentCode,@accountSide,@cash,@bankAccount,@costCenter,@fund,@userEntry,@historyEntry)", data.con);
            data.com.Parameters.AddWithValue("@code", code);
            data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
            data.com.Parameters.AddWithValue("@title", textBox2.Text.Trim());
            data.com.Parameters.AddWithValue("@level", level);
            data.com.Parameters.AddWithValue("@parentCode", parentCode);
            data.com.Parameters.AddWithValue("@accountSide", checkBox1.Checked);
            data.com.Parameters.AddWithValue("@cash", checkBox2.Checked);
            data.com.Parameters.AddWithValue("@bankAccount", checkBox3.Checked);
            data.com.Parameters.AddWithValue("@costCenter", checkBox4.Checked);
            data.com.Parameters.AddWithValue("@fund", checkBox5.Checked);
            data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
            data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
            data.open();
            data.com.ExecuteNonQuery();
            data.close();
            MessageBox.Show(this, ".ثبت سرفصل با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // textBox3 is kept so several headings can be added under the same parent.
            textBox1.ResetText();
            textBox2.ResetText();
            tree();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null)
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! سرفصلی برای حذف انتخاب نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string code = treeView1.SelectedNode.Name;
            if (DialogResult.Yes != MessageBox.Show(this, " آیا می خواهید سرفصل " + treeView1.SelectedNode.Text + " را حذف کنید ؟ ", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign))
                return;
            // These checks run only after the confirmation. The document-line query has no store
            // filter, so a line in any store blocks the delete, as does a child node.
            if (table("select top 1 id from detailDocumentAccounting where headingCode=@code", code).Rows.Count > 0 || treeView1.SelectedNode.Nodes.Count > 0)
            {
                MessageBox.Show(this, ".به دلیل داشتن سند حسابداری یا سرفصل زیرمجموعه امکان حذف میسر نمی باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Deletes by code alone, with no store condition.
            data.com = new SqlCommand("delete codingAccounting where code=@code", data.con);
            data.com.Parameters.AddWithValue("@code", code);
            data.open();
            data.com.ExecuteNonQuery();
            data.close();
            MessageBox.Show(this, ".حذف سرفصل با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Cleared because the deleted code can no longer serve as a parent.
            textBox3.ResetText();
            tree();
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

        /// <summary>
        /// Builds the controls in code. A loop places the five flag checkboxes 25 pixels apart with
        /// tab indexes 4 to 8.
        /// </summary>
        private void InitializeComponent()
        {
            treeView1 = new TreeView();
            groupBox1 = new GroupBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            textBox3 = new TextBox();
            checkBox1 = new CheckBox();
            checkBox2 = new CheckBox();
            checkBox3 = new CheckBox();
            checkBox4 = new CheckBox();
            checkBox5 = new CheckBox();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            treeView1.HideSelection = false;
            treeView1.Location = new Point(9, 9);
            treeView1.Name = "treeView1";
            treeView1.RightToLeft = RightToLeft.Yes;
            treeView1.RightToLeftLayout = true;
            treeView1.Size = new Size(380, 430);
            treeView1.TabIndex = 0;
            treeView1.AfterSelect += treeView1_AfterSelect;
            label3.AutoSize = true;
            label3.Location = new Point(200, 28);
            label3.Text = "سرفصل بالاتر (خالی: گروه):";
            textBox3.Location = new Point(15, 25);
            textBox3.Size = new Size(170, 21);
            textBox3.TabIndex = 1;
            label1.AutoSize = true;
            label1.Location = new Point(200, 58);
            label1.Text = "کد سرفصل:";
            textBox1.Location = new Point(15, 55);
            textBox1.Size = new Size(170, 21);
            textBox1.TabIndex = 2;
            label2.AutoSize = true;
            label2.Location = new Point(200, 88);
            label2.Text = "عنوان سرفصل:";
            textBox2.Location = new Point(15, 85);
            textBox2.Size = new Size(170, 21);
            textBox2.TabIndex = 3;
            CheckBox[] flags = { checkBox1, checkBox2, checkBox3, checkBox4, checkBox5 };
            string[] captions = { "طرف حساب", "صندوق", "حساب بانکی", "مرکز هزینه", "تنخواه" };
            for (int i = 0; i < flags.Length; i++)
            {
                flags[i].AutoSize = true;
                flags[i].Location = new Point(170, 120 + i * 25);
                flags[i].Text = captions[i];
                flags[i].TabIndex = 4 + i;
                groupBox1.Controls.Add(flags[i]);
            }
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(textBox3);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(textBox2);
            groupBox1.Location = new Point(395, 9);
            groupBox1.RightToLeft = RightToLeft.Yes;
            groupBox1.Size = new Size(330, 250);
            groupBox1.Text = "سرفصل جدید (تفصیلی های سرفصل)";
            button1.Location = new Point(605, 270);
            button1.Size = new Size(120, 25);
            button1.TabIndex = 10;
            button1.Text = "ثبت سرفصل";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            button2.Location = new Point(479, 270);
            button2.Size = new Size(120, 25);
            button2.TabIndex = 11;
            button2.Text = "حذف سرفصل انتخابی";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            button3.Location = new Point(605, 414);
            button3.Size = new Size(120, 25);
            button3.TabIndex = 12;
            button3.Text = "انصراف/خروج";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(734, 448);
            Controls.Add(treeView1);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            Controls.Add(button3);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "viewAndCreateAccountingCoding";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "کدینگ حسابداری";
            Load += viewAndCreateAccountingCoding_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
