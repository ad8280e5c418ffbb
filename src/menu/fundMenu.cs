/*
 * Loads the matching funds into a DataTable that is bound once to the grid and refilled in place
 * whenever the search text changes. Down in the search box moves focus to the grid, and KeyPreview
 * lets the form see Escape from either control. Picking a row copies its code and titleFund cells
 * into accountingMenuList before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.menu
{
    /// <summary>
    /// Pick-list of the store's active petty-cash funds (table fund). A row picked by double-click
    /// or Enter is written to accountingMenuList.code and .title before the dialog closes; Escape
    /// closes it without writing them.
    /// </summary>
    public class fundMenu : Form
    {
        private GroupBox groupBox1;
        private TextBox textBox1;
        private DataGridView dataGridView1;
        /// <summary>
        /// Shared by fill and the grid. The grid is bound to this same instance, so clearing and
        /// refilling it updates the display without rebinding.
        /// </summary>
        private DataTable table = new DataTable();
        private IContainer components = null;

        public fundMenu()
        {
            InitializeComponent();
        }

        private void fundMenu_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                this.BackColor = Color.FromName(setting.formsColor);
            }
            textBox1.Select();
            fill();
            // Bound after the first fill, so the code and titleFund columns exist when their
            // headers and widths are set below.
            dataGridView1.DataSource = table;
            dataGridView1.Columns["code"].HeaderText = "کد";
            dataGridView1.Columns["titleFund"].HeaderText = "نام تنخواه";
            dataGridView1.Columns["code"].Width = 80;
            dataGridView1.Columns["titleFund"].Width = 480;
        }

        /// <summary>
        /// Refills the list with the funds whose code or name matches the search text: from the
        /// start when setting.searchingStartLikedInAllMenu is set, anywhere otherwise.
        /// </summary>
        private void fill()
        {
            // Example: the text " ab " becomes "ab%" when start-matching is on and "%ab%" when it
            // is off; the same pattern is matched against both code and titleFund.
            string pattern = (setting.searchingStartLikedInAllMenu ? "" : "%") + textBox1.Text.Trim() + "%";
            table.Clear();
            // The adapter is disposed after filling; the shared connection data.con is not.
            using (SqlDataAdapter adapter = new SqlDataAdapter("select code,titleFund from fund where storeCode=@storeCode and status=1 and (code like @search or titleFund like @search) order by code", data.con))
            {
                adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
                adapter.SelectCommand.Parameters.AddWithValue("@search", pattern);
                adapter.Fill(table);
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            fill();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Focus moves to the grid only when there is a row to pick.
            if (e.KeyCode == Keys.Down && dataGridView1.Rows.Count > 0)
            {
                dataGridView1.Select();
            }
        }

        private void pick(int rowIndex)
        {
            accountingMenuList.code = dataGridView1.Rows[rowIndex].Cells["code"].Value.ToString();
            accountingMenuList.title = dataGridView1.Rows[rowIndex].Cells["titleFund"].Value.ToString();
            Close();
        }

        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for a double-click on the header, which picks nothing.
            if (e.RowIndex >= 0)
            {
                pick(e.RowIndex);
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && dataGridView1.CurrentRow != null)
            {
                // Marked handled so the grid's own Enter handling does not also run before the
                // pick closes the form.
                e.Handled = true;
                pick(dataGridView1.CurrentRow.Index);
            }
        }

        private void fundMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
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
            this.groupBox1 = new GroupBox();
            this.textBox1 = new TextBox();
            this.dataGridView1 = new DataGridView();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Location = new Point(9, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = RightToLeft.Yes;
            this.groupBox1.Size = new Size(582, 47);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "جستجو";
            this.textBox1.Location = new Point(6, 17);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(570, 21);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.Location = new Point(9, 55);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RightToLeft = RightToLeft.Yes;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(582, 300);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Azure;
            this.ClientSize = new Size(600, 363);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataGridView1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fundMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "لیست تنخواه ها";
            this.Load += new EventHandler(this.fundMenu_Load);
            this.KeyDown += new KeyEventHandler(this.fundMenu_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
