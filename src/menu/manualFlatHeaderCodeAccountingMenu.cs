/*
 * Lets the user pick one record from up to five lists (account sides, cash boxes, bank accounts,
 * cost centers and funds), each on its own tab, and reports the pick by writing a code, a title
 * and a flatStatus into accountingMenuList before closing. On Load, a hidden grid reads the
 * codingAccounting flags for the code in codingAccountingDelegate, and each tab whose flag is
 * false is removed. Selecting a tab reloads that tab's grid with its status='1' rows. Typing in
 * the search box filters only the current tab's grid, and Left/Right cycle through the tabs still
 * present. Keyboard moves drive the shared index cursor, mouse clicks set it, and Return or a
 * double-click commits the row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.menu
{
    /// <summary>
    /// The form is driven by its event handlers alone. Its only input is codingAccountingDelegate
    /// and its only output is the values it writes into accountingMenuList; closing with Escape
    /// writes nothing.
    /// </summary>
    public class manualFlatHeaderCodeAccountingMenu : Form
    {
        private GroupBox groupBox1;
        private TextBox textBox1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataGridView dataGridView1;
        private DataGridView dataGridView2;
        private TabPage tabPage3;
        private DataGridView dataGridView3;
        private TabPage tabPage4;
        private DataGridView dataGridView4;
        private TabPage tabPage5;
        private DataGridView dataGridView5;
        /// <summary>
        /// Invisible grid that holds the single codingAccounting row whose boolean columns
        /// accountSide, cash, bankAccount, costCenter and fund decide which tabs survive Load.
        /// </summary>
        private DataGridView dataGridView6;
        /// <summary>
        /// This row cursor is shared by all five grids. A cell click sets it, and Down from the
        /// search box, a tab switch and a new search reset it to 0.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Must be set before the form loads, because Load is the only reader. It is the
        /// codingAccounting code whose flags are fetched, escaped through sqlText first.
        /// </summary>
        public string codingAccountingDelegate = "";
        private IContainer components = null;

        public manualFlatHeaderCodeAccountingMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each single quote, so
        /// O'Neil becomes O''Neil; null becomes an empty string. Used for both the delegate code
        /// and the search text.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void manualFlatHeaderCodeAccountingMenu_Load(object sender, EventArgs e)
        {
            // An empty formsColor keeps the designer's Azure form and default tab backgrounds.
            if (setting.formsColor != "")
            {
                this.BackColor = System.Drawing.Color.FromName(setting.formsColor);
                tabPage1.BackColor = System.Drawing.Color.FromName(setting.formsColor);
                tabPage2.BackColor = System.Drawing.Color.FromName(setting.formsColor);
                tabPage3.BackColor = System.Drawing.Color.FromName(setting.formsColor);
                tabPage4.BackColor = System.Drawing.Color.FromName(setting.formsColor);
                tabPage5.BackColor = System.Drawing.Color.FromName(setting.formsColor);
            }

            // Puts focus in the search box so typing filters straight away.
            textBox1.Select();
            // Loaded before any tab is removed, because the flags read below decide the removals.
            dataGridView6.DataSource = data.dAdapter("GetFloatStatusFromCodingAccounting", "codingAccounting", "select accountSide,cash,bankAccount,costCenter,fund  from codingAccounting where code='" + sqlText(codingAccountingDelegate) + "'");
            // Tab 1 is filled up front, so it already has data even when no codingAccounting row
            // exists and the manual SelectedIndexChanged call below is skipped.
            dataGridView1.DataSource = data.dAdapter("accountSideMenu", "select id,fullName from accountSide where status='1'");
            dataGridView1.Columns[0].Width = 80;
            dataGridView1.Columns[1].Width = 480;
            dataGridView1.Columns[0].HeaderText = "کد";
            dataGridView1.Columns[1].HeaderText = "نام و نام خانوادگی";
            // With no matching codingAccounting row, all five tabs stay.
            if (this.dataGridView6.Rows.Count > 0)
            {
                // Equals(false) holds only for a boxed bool false, so a DBNull or true cell leaves
                // the tab in place; the same test repeats for each flag below.
                if (dataGridView6.Rows[0].Cells["accountSide"].Value.Equals(false))
                {
                    tabControl1.Controls.RemoveByKey("tabPage1");

                }
                if (dataGridView6.Rows[0].Cells["cash"].Value.Equals(false))
                {
                    tabControl1.Controls.RemoveByKey("tabPage2");

                }
                if (dataGridView6.Rows[0].Cells["bankAccount"].Value.Equals(false))
                {
                    tabControl1.Controls.RemoveByKey("tabPage3");

                }
                if (dataGridView6.Rows[0].Cells["costCenter"].Value.Equals(false))
                {
                    tabControl1.Controls.RemoveByKey("tabPage4");

                }
                if (dataGridView6.Rows[0].Cells["fund"].Value.Equals(false))
                {
                    tabControl1.Controls.RemoveByKey("tabPage5");

                }
                // Removing the selected tab neither shows the tab now selected nor raises
                // SelectedIndexChanged everywhere (not under Mono), so both are done here.
                tabControl1.SelectedTab.Show();
                tabControl1_SelectedIndexChanged(tabControl1, EventArgs.Empty);
            }

        }

        /// <summary>
        /// Tabs are matched by Name, not by position, because removed tabs shift the indexes: after
        /// tabPage1 and tabPage2 are removed, index 0 is tabPage3. Each branch rebinds its grid
        /// with all status='1' rows and resets widths (80 and 480) and the Persian headers. No
        /// search text is applied here, so the full list shows even when textBox1 still holds text.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            index = 0;
            if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage1")
            {
                textBox1.Select();
                dataGridView1.DataSource = data.dAdapter("accountSideMenu", "select id, fullName from accountSide where status='1'");
                dataGridView1.Columns[0].Width = 80;
                dataGridView1.Columns[1].Width = 480;
                dataGridView1.Columns[0].HeaderText = "کد";
                dataGridView1.Columns[1].HeaderText = "نام و نام خانوادگی";
            }
            else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage2")
            {
                textBox1.Select();
                dataGridView2.DataSource = data.dAdapter("cashMenu", "select code,titleCash from cash where status='1'");
                dataGridView2.Columns[0].Width = 80;
                dataGridView2.Columns[1].Width = 480;
                dataGridView2.Columns[0].HeaderText = "کد";
                dataGridView2.Columns[1].HeaderText = "نام صندوق ";
            }
            else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage3")
            {
                textBox1.Select();
                dataGridView3.DataSource = data.dAdapter("bankAccountMenu", "select code,titleAccountBankNumber from declareBankAccount where status='1' ");
                dataGridView3.Columns[0].Width = 80;
                dataGridView3.Columns[1].Width = 480;
                dataGridView3.Columns[0].HeaderText = "کد";
                dataGridView3.Columns[1].HeaderText = "نام بانک ";
            }
            else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage4")
            {
                textBox1.Select();
                dataGridView4.DataSource = data.dAdapter("costMenu", "select code,titleCost from cost where status='1'");
                dataGridView4.Columns[0].Width = 80;
                dataGridView4.Columns[1].Width = 480;
                dataGridView4.Columns[0].HeaderText = "کد";
                dataGridView4.Columns[1].HeaderText = "مرکز هزینه";
            }
            else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage5")
            {
                textBox1.Select();
                dataGridView5.DataSource = data.dAdapter("fundMenu", "select code,titleFund from fund where status='1'");
                dataGridView5.Columns[0].Width = 80;
                dataGridView5.Columns[1].Width = 480;
                dataGridView5.Columns[0].HeaderText = "کد";
                dataGridView5.Columns[1].HeaderText = "نام تنخواه";
            }
        }

        /// <summary>
        /// Filters only the grid of the selected tab, and a tab switch reloads that grid
        /// unfiltered. index goes back to 0 because the row set changes under the cursor.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            index = 0;
            // Trimmed before escaping, so "  12 " searches for "12". An empty box gives "%" or
            // "%%", which lists every status='1' row.
            string searchText = sqlText(textBox1.Text.Trim());
            // The setting picks prefix matching (text%) or substring matching (%text%). For "12",
            // prefix mode matches codes 120 or 1234 but not 312, and substring mode matches all
            // three.
            if (setting.searchingStartLikedInAllMenu)
            {
                if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage1")
                {
                    // The account-side list matches its id and fullName columns; the other tabs
                    // match code and their title column.
                    dataGridView1.DataSource = data.dAdapter("accountSideMenu", "select id, fullName from accountSide where status='1' and ( fullName like'" + searchText + "%' or id like'" + searchText + "%')");

                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage2")
                {
                    dataGridView2.DataSource = data.dAdapter("cashMenu", "select code,titleCash from cash where status='1' and ( code like'" + searchText + "%' or titleCash like'" + searchText + "%')");
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage3")
                {
                    dataGridView3.DataSource = data.dAdapter("bankAccountMenu", "select code,titleAccountBankNumber from declareBankAccount where status='1' and ( code like'" + searchText + "%' or titleAccountBankNumber like'" + searchText + "%')");
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage4")
                {
                    dataGridView4.DataSource = data.dAdapter("costMenu", "select code,titleCost from cost  where status='1' and ( code like'" + searchText + "%' or titleCost like'" + searchText + "%')");
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage5")
                {
                    dataGridView5.DataSource = data.dAdapter("fundMenu", "select code,titleFund from fund  where status='1' and ( code like'" + searchText + "%' or titleFund like'" + searchText + "%')");
                }
            }
            else
            {
                // Substring mode: the text may appear anywhere in the code or the title.
                if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage1")
                {
                    dataGridView1.DataSource = data.dAdapter("accountSideMenu", "select id, fullName from accountSide where status='1' and ( fullName like'%" + searchText + "%' or id like'%" + searchText + "%')");

                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage2")
                {
                    dataGridView2.DataSource = data.dAdapter("cashMenu", "select code,titleCash from cash where status='1' and ( code like'%" + searchText + "%' or titleCash like'%" + searchText + "%')");
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage3")
                {
                    dataGridView3.DataSource = data.dAdapter("bankAccountMenu", "select code,titleAccountBankNumber from declareBankAccount where status='1' and ( code like'%" + searchText + "%' or titleAccountBankNumber like'%" + searchText + "%')");
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage4")
                {
                    dataGridView4.DataSource = data.dAdapter("costMenu", "select code,titleCost from cost  where status='1' and ( code like'%" + searchText + "%' or titleCost like'%" + searchText + "%')");
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage5")
                {
                    dataGridView5.DataSource = data.dAdapter("fundMenu", "select code,titleFund from fund  where status='1' and ( code like'%" + searchText + "%' or titleFund like'%" + searchText + "%')");
                }
            }
        }

        /// <summary>
        /// RowIndex is -1 for a click on the column header, so only real rows commit. Account sides
        /// report flatStatus "0" with the id and fullName columns.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                accountingMenuList.code = dataGridView1.Rows[e.RowIndex].Cells["id"].Value.ToString();
                accountingMenuList.title = dataGridView1.Rows[e.RowIndex].Cells["fullName"].Value.ToString();
                accountingMenuList.flatStatus = "0";
                Close();
            }
        }

        /// <summary>
        /// Cash boxes report flatStatus "3" with the code and titleCash columns.
        /// </summary>
        private void dataGridView2_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                accountingMenuList.code = dataGridView2.Rows[e.RowIndex].Cells["code"].Value.ToString();
                accountingMenuList.title = dataGridView2.Rows[e.RowIndex].Cells["titleCash"].Value.ToString();
                accountingMenuList.flatStatus = "3";
                Close();
            }
        }

        /// <summary>
        /// Bank accounts report flatStatus "1" with the code and titleAccountBankNumber columns.
        /// </summary>
        private void dataGridView3_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                accountingMenuList.code = dataGridView3.Rows[e.RowIndex].Cells["code"].Value.ToString();
                accountingMenuList.title = dataGridView3.Rows[e.RowIndex].Cells["titleAccountBankNumber"].Value.ToString();
                accountingMenuList.flatStatus = "1";
                Close();
            }
        }

        /// <summary>
        /// Every key is ignored while the grid has no rows, Escape included. Down and Up move the
        /// shared index, Left/Right hand off to tabPageSelector, and Return commits the row at
        /// index rather than the grid's current row.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (dataGridView1.Rows.Count > 0)
            {
                if (e.KeyCode == Keys.Down)
                {
                    // Keeps index at Rows.Count - 1 at most: with 3 rows it stops at 2, so Return
                    // never reads past the end.
                    if (index < dataGridView1.Rows.Count - 1)
                    {
                        index++;
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // Up on the first row returns focus to the search box instead of making index
                    // negative.
                    if (index == 0)
                        textBox1.Select();
                    else
                        index--;
                }
                else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    tabPageSelector(e);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Same code/title/flatStatus triple as the double-click handler, read from the
                    // row at index.
                    accountingMenuList.code = dataGridView1.Rows[index].Cells["id"].Value.ToString();
                    accountingMenuList.title = dataGridView1.Rows[index].Cells["fullName"].Value.ToString();
                    accountingMenuList.flatStatus = "0";
                    Close();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Bank-account grid: same key handling as the account-side grid, committing flatStatus
        /// "1".
        /// </summary>
        private void dataGridView3_KeyDown(object sender, KeyEventArgs e)
        {
            if (dataGridView3.Rows.Count > 0)
            {
                if (e.KeyCode == Keys.Down)
                {
                    if (index < dataGridView3.Rows.Count - 1)
                    {
                        index++;
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (index == 0)
                        textBox1.Select();
                    else
                        index--;
                }
                else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    tabPageSelector(e);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    accountingMenuList.code = dataGridView3.Rows[index].Cells["code"].Value.ToString();
                    accountingMenuList.title = dataGridView3.Rows[index].Cells["titleAccountBankNumber"].Value.ToString();
                    accountingMenuList.flatStatus = "1";
                    Close();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
        }
        /// <summary>
        /// Cash grid: same key handling, committing flatStatus "3".
        /// </summary>
        private void dataGridView2_KeyDown(object sender, KeyEventArgs e)
        {
            if (dataGridView2.Rows.Count > 0)
            {
                if (e.KeyCode == Keys.Down)
                {
                    if (index < dataGridView2.Rows.Count - 1)
                    {
                        index++;
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (index == 0)
                        textBox1.Select();
                    else
                        index--;
                }
                else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    tabPageSelector(e);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    accountingMenuList.code = dataGridView2.Rows[index].Cells["code"].Value.ToString();
                    accountingMenuList.title = dataGridView2.Rows[index].Cells["titleCash"].Value.ToString();
                    accountingMenuList.flatStatus = "3";
                    Close();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Syncs the shared cursor with a clicked row so a later Return or arrow key starts from
        /// it; header clicks (RowIndex -1) are ignored.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                index = e.RowIndex;
            }
        }
        private void dataGridView2_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                index = e.RowIndex;
            }
        }


        private void dataGridView3_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                index = e.RowIndex;
            }
        }

        /// <summary>
        /// Left steps forward through tabPage1, 2, 3, 4, 5 and wraps to 1; Right steps the reverse
        /// way. Removed tabs are skipped by testing Contains. The tab control is laid out
        /// right-to-left, so Left moves toward tabs drawn further left. Example with only tabs 1, 3
        /// and 5 present: from tabPage3, Left selects tabPage5 and Right selects tabPage1. If the
        /// current tab is the only one left, it selects itself.
        /// </summary>
        public void tabPageSelector(KeyEventArgs e)
        {
            // Each branch tries the tabs in order after the current one and falls back to the
            // current tab.
            if (e.KeyCode == Keys.Left)
            {
                if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage1")
                {
                    if (tabControl1.Contains(tabPage2))
                    {
                        tabControl1.SelectTab("tabPage2");
                    }
                    else if (tabControl1.Contains(tabPage3))
                    {
                        tabControl1.SelectTab("tabPage3");
                    }
                    else if (tabControl1.Contains(tabPage4))
                    {
                        tabControl1.SelectTab("tabPage4");
                    }
                    else if (tabControl1.Contains(tabPage5))
                    {
                        tabControl1.SelectTab("tabPage5");
                    }
                    else
                    {
                        tabControl1.SelectTab("tabPage1");
                    }
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage2")
                {
                    if (tabControl1.Contains(tabPage3))
                    {
                        tabControl1.SelectTab("tabPage3");
                    }
                    else if (tabControl1.Contains(tabPage4))
                    {
                        tabControl1.SelectTab("tabPage4");
                    }
                    else if (tabControl1.Contains(tabPage5))
                    {
                        tabControl1.SelectTab("tabPage5");
                    }
                    else if (tabControl1.Contains(tabPage1))
                    {
                        tabControl1.SelectTab("tabPage1");
                    }
                    else
                    {
                        tabControl1.SelectTab("tabPage2");
                    }
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage3")
                {
                    if (tabControl1.Contains(tabPage4))
                    {
                        tabControl1.SelectTab("tabPage4");
                    }
                    else if (tabControl1.Contains(tabPage5))
                    {
                        tabControl1.SelectTab("tabPage5");
                    }
                    else if (tabControl1.Contains(tabPage1))
                    {
                        tabControl1.SelectTab("tabPage1");
                    }
                    else if (tabControl1.Contains(tabPage2))
                    {
                        tabControl1.SelectTab("tabPage2");
                    }
                    else
                    {
                        tabControl1.SelectTab("tabPage3");
                    }
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage4")
                {
                    if (tabControl1.Contains(tabPage5))
                    {
                        tabControl1.SelectTab("tabPage5");
                    }
                    else if (tabControl1.Contains(tabPage1))
                    {
                        tabControl1.SelectTab("tabPage1");
                    }
                    else if (tabControl1.Contains(tabPage2))
                    {
                        tabControl1.SelectTab("tabPage2");
                    }
                    else if (tabControl1.Contains(tabPage3))
                    {
                        tabControl1.SelectTab("tabPage3");
                    }
                    else
                    {
                        tabControl1.SelectTab("tabPage4");
                    }
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage5")
                {
                    if (tabControl1.Contains(tabPage1))
                    {
                        tabControl1.SelectTab("tabPage1");
                    }
                    else if (tabControl1.Contains(tabPage2))
                    {
                        tabControl1.SelectTab("tabPage2");
                    }
                    else if (tabControl1.Contains(tabPage3))
                    {
                        tabControl1.SelectTab("tabPage3");
                    }
                    else if (tabControl1.Contains(tabPage4))
                    {
                        tabControl1.SelectTab("tabPage4");
                    }
                    else
                    {
                        tabControl1.SelectTab("tabPage5");
                    }
                }

            }
            else if (e.KeyCode == Keys.Right)
            {
                if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage1")
                {
                    if (tabControl1.Contains(tabPage5))
                    {
                        tabControl1.SelectTab("tabPage5");
                    }
                    else if (tabControl1.Contains(tabPage4))
                    {
                        tabControl1.SelectTab("tabPage4");
                    }
                    else if (tabControl1.Contains(tabPage3))
                    {
                        tabControl1.SelectTab("tabPage3");
                    }
                    else if (tabControl1.Contains(tabPage2))
                    {
                        tabControl1.SelectTab("tabPage2");
                    }
                    else
                    {
                        tabControl1.SelectTab("tabPage1");
                    }
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage2")
                {
                    if (tabControl1.Contains(tabPage1))
                    {
                        tabControl1.SelectTab("tabPage1");
                    }
                    else if (tabControl1.Contains(tabPage5))
                    {
                        tabControl1.SelectTab("tabPage5");
                    }
                    else if (tabControl1.Contains(tabPage4))
                    {
                        tabControl1.SelectTab("tabPage4");
                    }
                    else if (tabControl1.Contains(tabPage3))
                    {
                        tabControl1.SelectTab("tabPage3");
                    }
                    else
                    {
                        tabControl1.SelectTab("tabPage2");
                    }
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage3")
                {
                    if (tabControl1.Contains(tabPage2))
                    {
                        tabControl1.SelectTab("tabPage2");
                    }
                    else if (tabControl1.Contains(tabPage1))
                    {
                        tabControl1.SelectTab("tabPage1");
                    }
                    else if (tabControl1.Contains(tabPage5))
                    {
                        tabControl1.SelectTab("tabPage5");
                    }
                    else if (tabControl1.Contains(tabPage4))
                    {
                        tabControl1.SelectTab("tabPage4");
                    }
                    else
                    {
                        tabControl1.SelectTab("tabPage3");
                    }
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage4")
                {
                    if (tabControl1.Contains(tabPage3))
                    {
                        tabControl1.SelectTab("tabPage3");
                    }
                    else if (tabControl1.Contains(tabPage2))
                    {
                        tabControl1.SelectTab("tabPage2");
                    }
                    else if (tabControl1.Contains(tabPage1))
                    {
                        tabControl1.SelectTab("tabPage1");
                    }
                    else if (tabControl1.Contains(tabPage5))
                    {
                        tabControl1.SelectTab("tabPage5");
                    }
                    else
                    {
                        tabControl1.SelectTab("tabPage4");
                    }
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage5")
                {
                    if (tabControl1.Contains(tabPage4))
                    {
                        tabControl1.SelectTab("tabPage4");
                    }
                    else if (tabControl1.Contains(tabPage3))
                    {
                        tabControl1.SelectTab("tabPage3");
                    }
                    else if (tabControl1.Contains(tabPage2))
                    {
                        tabControl1.SelectTab("tabPage2");
                    }
                    else if (tabControl1.Contains(tabPage1))
                    {
                        tabControl1.SelectTab("tabPage1");
                    }
                    else
                    {
                        tabControl1.SelectTab("tabPage5");
                    }
                }
            }
        }

        /// <summary>
        /// Search-box keys. Down moves focus into the grid of the selected tab and restarts the
        /// cursor at its first row; Left/Right switch tabs; Escape closes without writing a result.
        /// Return is not handled here, so a pick needs a grid key or a click.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage1")
                {
                    dataGridView1.Select();
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage2")
                {
                    dataGridView2.Select();
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage3")
                {
                    dataGridView3.Select();
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage4")
                {
                    dataGridView4.Select();
                }
                else if (tabControl1.GetControl(tabControl1.SelectedIndex).Name == "tabPage5")
                {
                    dataGridView5.Select();
                }
                // Done after focus moves, whichever tab matched, so the grid's Down/Up handling
                // starts from row 0.
                index = 0;
            }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                tabPageSelector(e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Cost centers report flatStatus "2" with the code and titleCost columns.
        /// </summary>
        private void dataGridView4_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                accountingMenuList.code = dataGridView4.Rows[e.RowIndex].Cells["code"].Value.ToString();
                accountingMenuList.title = dataGridView4.Rows[e.RowIndex].Cells["titleCost"].Value.ToString();
                accountingMenuList.flatStatus = "2";
                Close();
            }
        }

        /// <summary>
        /// Cost-center grid: same key handling as the other grids, committing flatStatus "2".
        /// </summary>
        private void dataGridView4_KeyDown(object sender, KeyEventArgs e)
        {
            if (dataGridView4.Rows.Count > 0)
            {
                if (e.KeyCode == Keys.Down)
                {
                    if (index < dataGridView4.Rows.Count - 1)
                    {
                        index++;
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (index == 0)
                        textBox1.Select();
                    else
                        index--;
                }
                else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    tabPageSelector(e);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    accountingMenuList.code = dataGridView4.Rows[index].Cells["code"].Value.ToString();
                    accountingMenuList.title = dataGridView4.Rows[index].Cells["titleCost"].Value.ToString();
                    accountingMenuList.flatStatus = "2";
                    Close();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Funds report flatStatus "5" with the code and titleFund columns.
        /// </summary>
        private void dataGridView5_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                accountingMenuList.code = dataGridView5.Rows[e.RowIndex].Cells["code"].Value.ToString();
                accountingMenuList.title = dataGridView5.Rows[e.RowIndex].Cells["titleFund"].Value.ToString();
                accountingMenuList.flatStatus = "5";
                Close();
            }
        }

        /// <summary>
        /// Same cursor sync as the other grids' single-click handlers.
        /// </summary>
        private void dataGridView5_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                index = e.RowIndex;
            }
        }

        /// <summary>
        /// Fund grid: same key handling, committing flatStatus "5".
        /// </summary>
        private void dataGridView5_KeyDown(object sender, KeyEventArgs e)
        {
            if (dataGridView5.Rows.Count > 0)
            {
                if (e.KeyCode == Keys.Down)
                {
                    if (index < dataGridView5.Rows.Count - 1)
                    {
                        index++;
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (index == 0)
                        textBox1.Select();
                    else
                        index--;
                }
                else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    tabPageSelector(e);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    accountingMenuList.code = dataGridView5.Rows[index].Cells["code"].Value.ToString();
                    accountingMenuList.title = dataGridView5.Rows[index].Cells["titleFund"].Value.ToString();
                    accountingMenuList.flatStatus = "5";
                    Close();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Same cursor sync for the cost-center grid.
        /// </summary>
        private void dataGridView4_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                index = e.RowIndex;
            }
        }

        /// <summary>
        /// Disposes the designer component container only when called from Dispose(), not from the
        /// finalizer, then lets Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every handler. The five tabs are added in order 1 to 5,
        /// which is the cycle tabPageSelector follows, and the hidden flags grid sits on tabPage1.
        /// Each visible grid is read-only, with full-row selection and no add/delete rows, so row
        /// indexes match the query results. Layout is suspended while properties are set and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(manualFlatHeaderCodeAccountingMenu));
            this.groupBox1 = new GroupBox();
            this.textBox1 = new TextBox();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.dataGridView6 = new DataGridView();
            this.dataGridView1 = new DataGridView();
            this.tabPage2 = new TabPage();
            this.dataGridView2 = new DataGridView();
            this.tabPage3 = new TabPage();
            this.dataGridView3 = new DataGridView();
            this.tabPage4 = new TabPage();
            this.dataGridView4 = new DataGridView();
            this.tabPage5 = new TabPage();
            this.dataGridView5 = new DataGridView();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView6)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView4)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView5)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Location = new Point(7, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = RightToLeft.Yes;
            this.groupBox1.Size = new Size(580, 47);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "جستجو";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(5, 17);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(567, 21);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new Point(5, 50);
            this.tabControl1.Margin = new Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeft = RightToLeft.Yes;
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(582, 520);
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 7;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataGridView6);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Margin = new Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(574, 494);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "طرف حساب";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridView6
            // 
            this.dataGridView6.AllowUserToAddRows = false;
            this.dataGridView6.AllowUserToDeleteRows = false;
            this.dataGridView6.AllowUserToResizeColumns = false;
            this.dataGridView6.AllowUserToResizeRows = false;
            this.dataGridView6.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView6.Location = new Point(145, 113);
            this.dataGridView6.Name = "dataGridView6";
            this.dataGridView6.ReadOnly = true;
            this.dataGridView6.RowHeadersVisible = false;
            this.dataGridView6.Size = new Size(240, 150);
            this.dataGridView6.TabIndex = 1;
            this.dataGridView6.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.GradientInactiveCaption;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(574, 494);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView2);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Margin = new Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(574, 494);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "صندوق";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = SystemColors.GradientInactiveCaption;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.Location = new Point(0, 0);
            this.dataGridView2.Margin = new Padding(0);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new Size(574, 494);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView2_CellMouseClick);
            this.dataGridView2.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView2_CellMouseDoubleClick);
            this.dataGridView2.KeyDown += new KeyEventHandler(this.dataGridView2_KeyDown);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGridView3);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Margin = new Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(574, 494);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "حساب بانکی";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AllowUserToResizeColumns = false;
            this.dataGridView3.AllowUserToResizeRows = false;
            this.dataGridView3.BackgroundColor = SystemColors.GradientInactiveCaption;
            this.dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Dock = DockStyle.Fill;
            this.dataGridView3.Location = new Point(0, 0);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.ReadOnly = true;
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView3.Size = new Size(574, 494);
            this.dataGridView3.TabIndex = 0;
            this.dataGridView3.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView3_CellMouseClick);
            this.dataGridView3.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView3_CellMouseDoubleClick);
            this.dataGridView3.KeyDown += new KeyEventHandler(this.dataGridView3_KeyDown);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataGridView4);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Margin = new Padding(0);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(574, 494);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "مرکز هزینه";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dataGridView4
            // 
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.AllowUserToDeleteRows = false;
            this.dataGridView4.AllowUserToResizeColumns = false;
            this.dataGridView4.AllowUserToResizeRows = false;
            this.dataGridView4.BackgroundColor = SystemColors.GradientInactiveCaption;
            this.dataGridView4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Dock = DockStyle.Fill;
            this.dataGridView4.Location = new Point(0, 0);
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.ReadOnly = true;
            this.dataGridView4.RowHeadersVisible = false;
            this.dataGridView4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView4.Size = new Size(574, 494);
            this.dataGridView4.TabIndex = 0;
            this.dataGridView4.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView4_CellMouseClick);
            this.dataGridView4.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView4_CellMouseDoubleClick);
            this.dataGridView4.KeyDown += new KeyEventHandler(this.dataGridView4_KeyDown);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dataGridView5);
            this.tabPage5.Location = new Point(4, 22);
            this.tabPage5.Margin = new Padding(0);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new Size(574, 494);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "تنخواه";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // dataGridView5
            // 
            this.dataGridView5.AllowUserToAddRows = false;
            this.dataGridView5.AllowUserToDeleteRows = false;
            this.dataGridView5.AllowUserToResizeColumns = false;
            this.dataGridView5.AllowUserToResizeRows = false;
            this.dataGridView5.BackgroundColor = SystemColors.GradientInactiveCaption;
            this.dataGridView5.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.Dock = DockStyle.Fill;
            this.dataGridView5.Location = new Point(0, 0);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.ReadOnly = true;
            this.dataGridView5.RowHeadersVisible = false;
            this.dataGridView5.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView5.Size = new Size(574, 494);
            this.dataGridView5.TabIndex = 0;
            this.dataGridView5.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView5_CellMouseClick);
            this.dataGridView5.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView5_CellMouseDoubleClick);
            this.dataGridView5.KeyDown += new KeyEventHandler(this.dataGridView5_KeyDown);
            // 
            // manualFlatHeaderCodeAccountingMenu
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Azure;
            this.ClientSize = new Size(591, 574);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "manualFlatHeaderCodeAccountingMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "سرفصل های شناور";
            this.Load += new EventHandler(this.manualFlatHeaderCodeAccountingMenu_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView6)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView3)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView4)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView5)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
