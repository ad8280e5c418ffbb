/*
 * Checks, before a product's production is recorded, whether each input commodity line under one
 * tracking code has enough stock and, when asked, whether earlier stock records for it are still
 * unpriced. The Load handler reads the lines from vDetailProductionRecent, names the columns and
 * numbers the rows. Once the form is shown, checking walks the rows, asks data for the remaining
 * stock and the price, writes the current price back to detailProductionRecent for rows that pass,
 * and marks every row. The caller sets trackingCode, status and editStatus before showing the form
 * and can read error afterwards.
 */
namespace accounting.production
{
    using System;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using accounting;

    public class checkingBeforProductionCommodity : Form
    {
        private System.Threading.Thread Tr;
        private ProgressBar progressBar1;
        private GroupBox groupBox1;
        private DataGridView dataGridView1;
        private DataGridView dataGridView2;
        private Button button1;
        /// <summary>
        /// When status is "1", checking also looks for unpriced earlier records; any other value
        /// skips that check. When editStatus is "1", the production is treated as already stored,
        /// so its saved quantity is credited back.
        /// </summary>
        public string status = "0";
        public string editStatus = "0";
        public string history = "";
        public string times = "";
        public string sortTimeStream = "";
        /// <summary>
        /// Must be set before Load, because it filters both the loaded lines and the price update
        /// in updateCostOf.
        /// </summary>
        public string trackingCode = "";
        /// <summary>
        /// Per-row scratch values: checking fills them from the current row and updateCostOf reads
        /// them, so they hold meaning only inside that loop.
        /// </summary>
        private double countsRemining;
        private int costOfStatus;
        private long costOf;
        private string storeCode;
        private string commodityCode;
        private string repositoryCode;
        private double counts;
        private double oldCounts;
        /// <summary>
        /// Counts problems found by checking and is set to 0 only in the constructor, so a second
        /// run adds to the earlier count. One row can add up to two.
        /// </summary>
        public int error;
        private int id;
        private IContainer components;
        public checkingBeforProductionCommodity()
        {
            this.countsRemining = 0.0;
            this.costOfStatus = 0;
            this.costOf = 0L;
            this.storeCode = "";
            this.commodityCode = "";
            this.repositoryCode = "";
            this.counts = 0.0;
            this.oldCounts = 0.0;
            this.error = 0;
            this.id = 0;
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example a'b
        /// becomes a''b. A null value becomes an empty string.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void checkingBeforProductionCommodity_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
                this.BackColor = Color.FromName(setting.formsColor);
            // The empty radif column exists only so sort has somewhere to write row numbers. grid
            // expects every column it names to come from this view.
            this.dataGridView1.DataSource = data.dAdapter("checkingBeforProductionCommodity", " select '' AS radif,* from vDetailProductionRecent where trackingCode='" + sqlText(this.trackingCode) + "'");
            this.grid();
            this.sort();
        }

        /// <summary>
        /// Looks columns up by the view's names. If a name is missing, Columns[...] returns null
        /// and the line that uses it throws.
        /// </summary>
        public void grid()
        {
            this.dataGridView1.Columns["radif"].HeaderText = "ردیف";
            this.dataGridView1.Columns["commadityCode"].HeaderText = "کد کالا";
            this.dataGridView1.Columns["commodityName"].HeaderText = "نام کالا";
            this.dataGridView1.Columns["counts"].HeaderText = "تعداد";
            this.dataGridView1.Columns["kind"].HeaderText = " واحد اصلی";
            this.dataGridView1.Columns["counts2"].HeaderText = "تعداد فرعی";
            this.dataGridView1.Columns["kind2"].HeaderText = "واحد فرعی";
            this.dataGridView1.Columns["costOf"].HeaderText = "قیمت";
            this.dataGridView1.Columns["totalCostOf"].HeaderText = "مبلغ کالا";
            this.dataGridView1.Columns["remainingStatus"].HeaderText = "مانده ";
            this.dataGridView1.Columns["costOfStatus"].HeaderText = "بهای";
            this.dataGridView1.Columns["info"].HeaderText = "توضیحات";
            this.dataGridView1.Columns["radif"].Width = 50;
            this.dataGridView1.Columns["commadityCode"].Width = 80;
            this.dataGridView1.Columns["commodityName"].Width = 150;
            this.dataGridView1.Columns["counts"].Width = 70;
            this.dataGridView1.Columns["kind"].Width = 90;
            this.dataGridView1.Columns["counts2"].Width = 70;
            this.dataGridView1.Columns["kind2"].Width = 90;
            this.dataGridView1.Columns["costOf"].Width = 100;
            this.dataGridView1.Columns["totalCostOf"].Width = 100;
            this.dataGridView1.Columns["remainingStatus"].Width = 50;
            this.dataGridView1.Columns["costOfStatus"].Width = 50;
            this.dataGridView1.Columns["info"].Width = 500;
            this.dataGridView1.Columns["id"].Visible = false;
            this.dataGridView1.Columns["storeCode"].Visible = false;
            this.dataGridView1.Columns["userEntry"].Visible = false;
            this.dataGridView1.Columns["historyEntry"].Visible = false;
            this.dataGridView1.Columns["productionCode"].Visible = false;
            this.dataGridView1.Columns["history"].Visible = false;
            this.dataGridView1.Columns["times"].Visible = false;
            this.dataGridView1.Columns["repositoryName"].Visible = false;
            this.dataGridView1.Columns["repositoryCode"].Visible = false;
            this.dataGridView1.Columns["trackingCode"].Visible = false;
            this.dataGridView1.Columns["sortTimeStream"].Visible = false;
            this.dataGridView1.Columns["kindCode"].Visible = false;
            this.dataGridView1.Columns["kindCode2"].Visible = false;
            this.dataGridView1.Columns["commodityProduct"].Visible = false;
            this.dataGridView1.Columns["RatioKinds"].Visible = false;
            this.dataGridView1.Columns["repositoryProduct"].Visible = false;
            this.dataGridView1.Columns["counts"].DefaultCellStyle.Format = "N";
            this.dataGridView1.Columns["counts2"].DefaultCellStyle.Format = "N";
            this.dataGridView1.Columns["costOf"].DefaultCellStyle.Format = "N0";
            this.dataGridView1.Columns["totalCostOf"].DefaultCellStyle.Format = "N0";
        }

        /// <summary>
        /// Writes 1-based positions into radif, so three rows read 1, 2, 3. On an empty grid
        /// lastIndex is -1 and the loop never runs.
        /// </summary>
        public void sort()
        {
            int lastIndex = this.dataGridView1.Rows.Count - 1;
            int index = 0;
            while (index <= lastIndex)
            {
                this.dataGridView1.Rows[index].Cells["radif"].Value = (index + 1).ToString();
                ++index;
            }
        }

        private void checkingBeforProductionCommodity_Shown(object sender, EventArgs e)
        {
            // The check starts from a separate thread after the form is visible, and runs on the
            // window's own thread: Mono's Windows Forms fails at random when another thread
            // touches the grid, the progress bar and the message boxes.
            this.Tr = new System.Threading.Thread(() => this.Invoke(new MethodInvoker(this.checking)));
            this.Tr.Start();
        }

        private void updateCostOf()
        {
            // Reads the current price for the store, repository and commodity that checking stored
            // in the fields for the row being processed.
            this.costOf = Convert.ToInt64(data.costOfCommodity("costOf", this.storeCode, this.repositoryCode, this.commodityCode));
            using (data.com = new SqlCommand("update detailProductionRecent set costOf=@costOf,totalCostOf=@totalCostOf where trackingCode=@trackingCode and repositoryCode=@repositoryCode and commadityCode=@commadityCode", data.con))
            {
                data.com.Parameters.AddWithValue("@costOf", this.costOf);
                // Total equals price times quantity, for example 1200 × 2.5 = 3000. The update
                // touches every line that matches the tracking code, repository and commodity, so
                // duplicate lines end up with the same price.
                data.com.Parameters.AddWithValue("@totalCostOf", this.costOf * this.counts);
                data.com.Parameters.AddWithValue("@trackingCode", this.trackingCode ?? "");
                data.com.Parameters.AddWithValue("@repositoryCode", this.repositoryCode ?? "");
                data.com.Parameters.AddWithValue("@commadityCode", this.commodityCode ?? "");
                data.com.ExecuteNonQuery();
            }
        }

        public void checking()
        {
            // Opens the shared connection once for all per-row lookups and for updateCostOf. It is
            // closed only after the closing message box.
            data.open();
            // Maximum equals the row count and Value steps up once per row, so the bar is full at
            // the end. With zero rows nothing is checked, error stays 0 and the form reports
            // success and closes.
            this.progressBar1.Maximum = this.dataGridView1.Rows.Count;
            this.progressBar1.Value = 0;
            foreach (DataGridViewRow row in this.dataGridView1.Rows)
            {
                ++this.progressBar1.Value;
                // Marks the row as in progress. It turns back to white only in the status "1"
                // branch; otherwise it stays salmon.
                row.DefaultCellStyle.BackColor = Color.DarkSalmon;
                this.counts = Convert.ToDouble(row.Cells["counts"].Value.ToString());
                this.storeCode = row.Cells["storeCode"].Value.ToString();
                this.repositoryCode = row.Cells["repositoryCode"].Value.ToString();
                this.commodityCode = row.Cells["commadityCode"].Value.ToString();
                this.sortTimeStream = row.Cells["sortTimeStream"].Value.ToString();
                // Remaining stock is asked for as of this row's sortTimeStream, not as of now.
                this.countsRemining = Convert.ToDouble(data.checkingCommodityRemaining(this.storeCode, this.repositoryCode, this.commodityCode, this.sortTimeStream));
                if (this.editStatus == "1")
                {
                    this.oldCounts = Convert.ToDouble(data.existItem("detailProduction", "repositoryCode", "commadityCode", "trackingCode", "counts", this.repositoryCode, this.commodityCode, this.trackingCode));
                    // The quantity already saved is credited back. For example, remaining 5,
                    // counts 8 and old 4 gives 5 >= 4, which passes.
                    if (this.countsRemining >= this.counts - this.oldCounts)
                    {
                        this.updateCostOf();
                        row.Cells["remainingStatus"].Value = "✔️";
                        row.Cells["remainingStatus"].Style.ForeColor = Color.Green;
                    }
                    else
                    {
                        // On failure the row gets a red star, the note replaces info and
                        // updateCostOf is skipped, so the stored price is left as it was.
                        row.Cells["remainingStatus"].Value = "*";
                        row.Cells["remainingStatus"].Style.ForeColor = Color.Red;
                        row.Cells["info"].Value = "  .مانده موجودی کالا برای تولید منفی شد  ";
                        this.error++;
                    }
                }
                else if (this.countsRemining >= this.counts)
                {
                    this.updateCostOf();
                    row.Cells["remainingStatus"].Value = "✔️";
                    row.Cells["remainingStatus"].Style.ForeColor = Color.Green;
                }
                else
                {
                    row.Cells["remainingStatus"].Value = "*";
                    row.Cells["remainingStatus"].Style.ForeColor = Color.Red;
                    row.Cells["info"].Value = "  .مانده موجودی کالا برای تولید منفی شد  ";
                    this.error++;
                }
                if (this.status == "1")
                {
                    // The hidden grid serves only as a counter. It loads ids of records for the
                    // same store, repository and commodity that sort before this row and have
                    // costOF '0'.
                    this.dataGridView2.DataSource = data.dAdapter("listOfRecordInCostOfCommodityDontCostof", "costOfCommodity", "select id from costOfCommodity where storeCode='" + sqlText(this.storeCode) + "' and repository='" + sqlText(this.repositoryCode) + "' and Commodity='" + sqlText(this.commodityCode) + "' and sortTimeStream <'" + sqlText(this.sortTimeStream) + "' and  costOF='0'");
                    if (this.dataGridView2.Rows.Count > 0)
                    {
                        row.Cells["costOfStatus"].Value = "*";
                        row.Cells["costOfStatus"].Style.ForeColor = Color.Red;
                        DataGridViewCell cell = row.Cells["info"];
                        // Appends to info so that a stock note written above for the same row is
                        // kept.
                        cell.Value = cell.Value?.ToString() + "  تعداد " + this.dataGridView2.Rows.Count.ToString() + " ردیف برای کالای فوق بهایابی نشده است ";
                        this.error++;
                    }
                    else
                    {
                        row.Cells["costOfStatus"].Value = "✔️";
                        row.Cells["costOfStatus"].Style.ForeColor = Color.Green;
                    }
                    row.DefaultCellStyle.BackColor = Color.White;
                }
            }
            // On success the form closes itself. On any error it stays open so the marked rows can
            // still be read.
            if (this.error == 0)
            {
                MessageBox.Show(this, " .بررسی موجودی و بهایابی با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
            else
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! برنامه در بررسی به " + this.error.ToString() + " خطا روبرو شد ", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            data.close();
        }

        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking a header gives a RowIndex of -1, which has no row to show.
            if (e.RowIndex < 0)
                return;
            // Opens the detail form filled from the clicked row. The using block disposes it after
            // the modal dialog closes.
            using (detailcommodityRowInFormulaForm commodityRowInFormulaForm = new detailcommodityRowInFormulaForm())
            {
                commodityRowInFormulaForm.textBox7.Text = this.dataGridView1.Rows[e.RowIndex].Cells["commadityCode"].Value.ToString();
                commodityRowInFormulaForm.textBox8.Text = this.dataGridView1.Rows[e.RowIndex].Cells["commodityName"].Value.ToString();
                commodityRowInFormulaForm.textBox10.Text = this.dataGridView1.Rows[e.RowIndex].Cells["counts"].Value.ToString();
                commodityRowInFormulaForm.textBox32.Text = this.dataGridView1.Rows[e.RowIndex].Cells["counts2"].Value.ToString();
                commodityRowInFormulaForm.textBox26.Text = this.dataGridView1.Rows[e.RowIndex].Cells["repositoryCode"].Value.ToString();
                // Each combo box gets the row's single value as an item, and its Text is then set
                // to that value.
                commodityRowInFormulaForm.comboBox8.Items.Add(this.dataGridView1.Rows[e.RowIndex].Cells["repositoryName"].Value.ToString());
                commodityRowInFormulaForm.comboBox8.Text = this.dataGridView1.Rows[e.RowIndex].Cells["repositoryName"].Value.ToString();
                commodityRowInFormulaForm.comboBox9.Items.Add(this.dataGridView1.Rows[e.RowIndex].Cells["kind"].Value.ToString());
                commodityRowInFormulaForm.comboBox9.Text = this.dataGridView1.Rows[e.RowIndex].Cells["kind"].Value.ToString();
                commodityRowInFormulaForm.comboBox11.Items.Add(this.dataGridView1.Rows[e.RowIndex].Cells["kind2"].Value.ToString());
                commodityRowInFormulaForm.comboBox11.Text = this.dataGridView1.Rows[e.RowIndex].Cells["kind2"].Value.ToString();
                commodityRowInFormulaForm.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows Forms raises Load before Shown, so the handlers wired here fill the grid before
        /// checking starts. dataGridView2 is built invisible because checking uses only its row
        /// count.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridViewCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(checkingBeforProductionCommodity));
            this.progressBar1 = new ProgressBar();
            this.groupBox1 = new GroupBox();
            this.dataGridView2 = new DataGridView();
            this.dataGridView1 = new DataGridView();
            this.button1 = new Button();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView2).BeginInit();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            this.progressBar1.Location = new Point(5, 6);
            this.progressBar1.MarqueeAnimationSpeed = 1;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(972, 10);
            this.progressBar1.TabIndex = 0;
            this.groupBox1.Controls.Add(this.dataGridView2);
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Location = new Point(5, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = RightToLeft.Yes;
            this.groupBox1.Size = new Size(972, 417);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "وضعیت";
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new Point(373, 164);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new Size(240, 150);
            this.dataGridView2.TabIndex = 1;
            this.dataGridView2.Visible = false;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.GradientInactiveCaption;
            gridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridViewCellStyle.BackColor = SystemColors.Control;
            gridViewCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            gridViewCellStyle.ForeColor = SystemColors.WindowText;
            gridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = gridViewCellStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(3, 17);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(966, 397);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.button1.Location = new Point(5, 433);
            this.button1.Name = "button1";
            this.button1.Size = new Size(972, 25);
            this.button1.TabIndex = 2;
            this.button1.Text = "چاپ";
            this.button1.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Azure;
            this.ClientSize = new Size(984, 461);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "checkingBeforProductionCommodity";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "چک قبل از ثبت تولید محصول";
            this.Load += new EventHandler(this.checkingBeforProductionCommodity_Load);
            this.Shown += new EventHandler(this.checkingBeforProductionCommodity_Shown);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView2).EndInit();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
