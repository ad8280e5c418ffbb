/*
 * Fills the grid with a new DataTable from the configured query on load and on every change of the
 * search text. The arrow keys are followed by hand, so the highlighted row is tracked in index.
 * The protected constructor lets a subclass supply its own query, title column, header and
 * caption, which is how other lists reuse this form. Picking copies the code cell and the
 * titleColumn cell into accountingMenuList and closes.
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
    /// Pick-list of the stores (story). Typing filters the list; double-click, or Enter on the row reached
    /// with the arrow keys, writes the row to accountingMenuList.code/title and closes. Escape
    /// closes without writing them. usersMenu is the same list over the active users.
    /// </summary>
    public class storyMenu : Form
    {
        protected TextBox textBox1;
        private DataGridView dataGridView1;
        /// <summary>
        /// The row that Enter will pick; reset to 0 on every refill and moved by Up, Down and
        /// single clicks.
        /// </summary>
        private int index = 0;
        private IContainer components = null;
        private readonly string query, titleColumn, titleHeader;

        public storyMenu() : this("select code,name from story where (code like @search or name like @search)", "name", "نام فروشگاه", "لیست فروشگاه ها")
        {
        }

        protected storyMenu(string query, string titleColumn, string titleHeader, string text)
        {
            this.query = query;
            this.titleColumn = titleColumn;
            this.titleHeader = titleHeader;
            InitializeComponent();
            // The form's Name follows the runtime type, so a subclass does not carry this class's
            // name.
            Name = GetType().Name;
            Text = text;
        }

        private void grid()
        {
            string searchText = textBox1.Text.Trim();
            DataTable rows = new DataTable();
            // The adapter is kept in the shared data.da. Both parameters are always added, so a
            // subclass query may filter on @storeCode while this class's own query ignores it.
            data.da = new SqlDataAdapter(query, data.con);
            data.da.SelectCommand.Parameters.AddWithValue("@search", (setting.searchingStartLikedInAllMenu ? "" : "%") + searchText + "%");
            data.da.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
            data.da.Fill(rows);
            dataGridView1.DataSource = rows;
            // Widths and headers are set by position, so every query must return the code first
            // and the title second.
            dataGridView1.Columns[0].Width = 80;
            dataGridView1.Columns[1].Width = 300;
            dataGridView1.Columns[0].HeaderText = "کد";
            dataGridView1.Columns[1].HeaderText = titleHeader;
            index = 0;
        }

        private void storyMenu_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            grid();
            textBox1.Select();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            grid();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && dataGridView1.Rows.Count > 0)
            {
                index = 0;
                dataGridView1.Select();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void pick(int row)
        {
            accountingMenuList.code = dataGridView1.Rows[row].Cells["code"].Value.ToString();
            accountingMenuList.title = dataGridView1.Rows[row].Cells[titleColumn].Value.ToString();
            Close();
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Down && index < dataGridView1.Rows.Count - 1)
            {
                // Example with three rows: two Down presses take index to 2, and a third leaves it
                // at 2 because the last row has been reached.
                index++;
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up on the first row hands focus back to the search box instead of staying in the
                // grid.
                if (index == 0)
                    textBox1.Select();
                else
                    index--;
            }
            else if (e.KeyCode == Keys.Return && dataGridView1.Rows.Count > 0)
            {
                // Marked handled so the grid's own Enter handling does not move on before the
                // pick.
                e.Handled = true;
                pick(index);
            }
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // A single click sets the row that a later Enter picks.
                index = e.RowIndex;
            }
        }

        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                pick(e.RowIndex);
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
            textBox1 = new TextBox();
            dataGridView1 = new DataGridView();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            textBox1.Location = new Point(9, 9);
            textBox1.Name = "textBox1";
            textBox1.RightToLeft = RightToLeft.Yes;
            textBox1.Size = new Size(400, 21);
            textBox1.TabIndex = 0;
            textBox1.TextChanged += textBox1_TextChanged;
            textBox1.KeyDown += textBox1_KeyDown;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.Location = new Point(9, 36);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RightToLeft = RightToLeft.Yes;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(400, 300);
            dataGridView1.TabIndex = 1;
            dataGridView1.KeyDown += dataGridView1_KeyDown;
            dataGridView1.CellMouseClick += dataGridView1_CellMouseClick;
            dataGridView1.CellMouseDoubleClick += dataGridView1_CellMouseDoubleClick;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(418, 345);
            Controls.Add(textBox1);
            Controls.Add(dataGridView1);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += storyMenu_Load;
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
