/*
 * Shows the status history of one cheque in a grid and removes its latest status through a stored
 * procedure. On load, the form reads every row of the view named by statusView for checkCode in id
 * order, then grid() sets up the columns and status() colours and renumbers the rows. A row click
 * stores that row's details in fields, and button1_Click later uses those fields for the removal.
 * Removal runs only for the bottom row, and only when the closed-documents check returns "0".
 * After a removal the rows are reloaded and recoloured. A double click opens the row's accounting
 * document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace accounting.treasury
{
    public class checkStatusRemoved : Form
    {
        /// <summary>
        /// Holds the result of data.existItem; removal goes ahead only when it equals "0".
        /// </summary>
        string exist;
        private Button button1;
        private DataGridView dataGridView1;
        private GroupBox groupBox1;
        private Label label1;
        /// <summary>
        /// The caller sets this before the form loads, because the Load handler filters the view by
        /// it.
        /// </summary>
        public string checkCode = "";
        // A paid cheque's steps: vCheckStatusDetailsPeyment and checkStatusRemovedPeyment.
        public string statusView = "vCheckStatusDetailsRecevid", statusProcedure = "checkStatusRemoved";
        /// <summary>
        /// Set by dataGridView1_CellMouseClick and read by button1_Click; an empty actionTitle
        /// means no row has been picked since the last load or removal.
        /// </summary>
        string actionTitle = "";
        string PreviousStatusCode = "";
        string trackingCode = "";
        /// <summary>
        /// Index of the clicked row; button1_Click compares it with the last row index.
        /// </summary>
        int rowIndex = 0;
        /// <summary>
        /// Never changes in the shown code, so every error log records "0".
        /// </summary>
        string step = "0";
        private System.ComponentModel.IContainer components = null;
        public checkStatusRemoved()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form opens. It must call grid() before status(), and both need the
        /// data source already bound so the named columns exist.
        /// </summary>
        private void checkStatusRemoved_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                this.BackColor = System.Drawing.Color.FromName(setting.formsColor);
            }
            // Single quotes in checkCode are doubled before being put into the SQL text; a null
            // checkCode becomes an empty string.
            dataGridView1.DataSource = data.dAdapter(statusView, "select * from " + statusView + " where checkCode='" + (checkCode ?? "").Replace("'", "''") + "' order by id ");
            grid();
            status();
        }


        /// <summary>
        /// Sets Persian headers and fixed widths, and hides the key columns that the handlers still
        /// read from cells.
        /// </summary>
        public void grid()
        {
            dataGridView1.Columns["id"].HeaderText = "ردیف";
            dataGridView1.Columns["documentCode"].HeaderText = "شماره سند";
            dataGridView1.Columns["trackingCode"].HeaderText = "کد رهگیری";
            dataGridView1.Columns["checkCode"].HeaderText = "کد چک ";
            dataGridView1.Columns["history"].HeaderText = "تاریخ اقدام";
            dataGridView1.Columns["actionType"].HeaderText = "کد عملیات";
            dataGridView1.Columns["actionTitle"].HeaderText = "عنوان عملیات";
            dataGridView1.Columns["info"].HeaderText = "شرح اقدام";
            dataGridView1.Columns["userEntry"].HeaderText = "کابر";
            dataGridView1.Columns["id"].Width = 50;
            dataGridView1.Columns["trackingCode"].Width = 150;
            dataGridView1.Columns["checkCode"].Width = 80;
            dataGridView1.Columns["history"].Width = 80;
            dataGridView1.Columns["actionType"].Width = 80;
            dataGridView1.Columns["actionTitle"].Width = 150;
            dataGridView1.Columns["info"].Width = 640;
            dataGridView1.Columns["userEntry"].Width = 80;
            dataGridView1.Columns["actionType"].Visible = false;
            dataGridView1.Columns["trackingCode"].Visible = false;
            dataGridView1.Columns["checkCode"].Visible = false;
            dataGridView1.Columns["storeCode"].Visible = false;
            dataGridView1.Columns["generateStatus"].Visible = false;

        }
        /// <summary>
        /// Gives actionType 2 a light green row and types 3, 5, 8 and 9 light yellow; every other
        /// type keeps the default colour.
        /// </summary>
        public void status()
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells["actionType"].Value.ToString() == "0")
                {
                }
                else
                {
                    if (dataGridView1.Rows[i].Cells["actionType"].Value.ToString() == "1")
                    { }
                    else if (dataGridView1.Rows[i].Cells["actionType"].Value.ToString() == "2")
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                    else if (dataGridView1.Rows[i].Cells["actionType"].Value.ToString() == "3")
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightYellow;
                    else if (dataGridView1.Rows[i].Cells["actionType"].Value.ToString() == "4")
                    { }
                    else if (dataGridView1.Rows[i].Cells["actionType"].Value.ToString() == "5")
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightYellow;
                    else if (dataGridView1.Rows[i].Cells["actionType"].Value.ToString() == "6")
                    { }
                    else if (dataGridView1.Rows[i].Cells["actionType"].Value.ToString() == "7")
                    { }
                    else if (dataGridView1.Rows[i].Cells["actionType"].Value.ToString() == "8")
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightYellow;
                    else if (dataGridView1.Rows[i].Cells["actionType"].Value.ToString() == "9")
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightYellow;
                    else if (dataGridView1.Rows[i].Cells["actionType"].Value.ToString() == "10")
                    { }
                }
                // Overwrites the id cell with the row's 1-based position, so the shown numbers run
                // 1, 2, 3 whatever the stored ids are.
                dataGridView1.Rows[i].Cells["id"].Value = i + 1;
            }
        }

        /// <summary>
        /// Saves the clicked row's details for button1_Click. For example, with actionTypes 1, 2, 3
        /// and a click on the third row (index 2), PreviousStatusCode becomes "2" and rowIndex
        /// becomes 2.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // The first row has no row above it, so "0" is passed as the previous status.
                if (e.RowIndex > 0)
                    PreviousStatusCode = dataGridView1.Rows[e.RowIndex - 1].Cells["actionType"].Value.ToString();
                else
                    PreviousStatusCode = "0";
                actionTitle = dataGridView1.Rows[e.RowIndex].Cells["actionTitle"].Value.ToString();
                trackingCode = dataGridView1.Rows[e.RowIndex].Cells["trackingCode"].Value.ToString();
                rowIndex = e.RowIndex;
            }
            else
            {
                // A header click (RowIndex -1) makes that column not sortable. The rows must stay
                // in id order because button1_Click treats the bottom row as the latest status.
                dataGridView1.Columns[e.ColumnIndex].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Checks run in this order: a row was chosen, the user confirms, the row is the last one,
        /// and the closed-documents check returns "0". Only then is statusProcedure executed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (actionTitle != "")
            {
                if (DialogResult.Yes == MessageBox.Show(this, "آیا می خواهید وضعیت  " + actionTitle + " مربوط به چک : " + checkCode + " را حذف کنید؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // With 3 rows, only index 2 passes; index 1 gets the "not the last status"
                    // error instead.
                    if (rowIndex == dataGridView1.RowCount - 1)
                    {
                        
                        // Looks up store.storeCode in documentsClosed. Any result other than "0"
                        // blocks the removal.
                        exist = data.existItem("documentsClosed", "storeCode", "trackingCode", store.storeCode);
                        if (exist == "0")
                        {
                            try
                            {
                                // Uses the shared data.com and data.con objects, so the connection
                                // is opened just for this call and closed again on both success
                                // and failure.
                                data.com = new System.Data.SqlClient.SqlCommand(statusProcedure, data.con);
                                data.com.CommandType = System.Data.CommandType.StoredProcedure;
                                data.com.Parameters.AddWithValue("@trackingCode", trackingCode);
                                data.com.Parameters.AddWithValue("@checkCode", checkCode);
                                data.com.Parameters.AddWithValue("@PreviousStatusCode", PreviousStatusCode);
                                data.open();
                                data.com.ExecuteNonQuery();
                                data.close();
                                // Clearing actionTitle forces a new row click before another
                                // removal, because rowIndex and trackingCode still refer to the
                                // removed row.
                                actionTitle = "";
                                // The grid is reloaded and recoloured with status(), but grid() is
                                // not called again here.
                                dataGridView1.DataSource = data.dAdapter(statusView, "select * from " + statusView + " where checkCode='" + (checkCode ?? "").Replace("'", "''") + "' order by id ");
                                status();
                                MessageBox.Show(this, ".حذف وضعیت چک با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            catch (Exception ex)
                            {
                                // Closes the connection, which may have been left open if the
                                // failure came after data.open(). The error is then logged with
                                // trackingCode and shown to the user.
                                data.close();
                                LogManager.Loger(historys.historyFull, userAccount.userId, "حذف وضعیت چک دریافتی", step, trackingCode, ex.Message);
                                MessageBox.Show(this, ex.Message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, ".لطفاً دقت کنید!  به دلیل بسته بودن خزانه داری ، حذف وضعیت چک امکان پذیر نمی باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, ".لطفاً دقت کنید! رکوردی انتخابی آخرین وضعیت چک نمی باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(this, ".لطفاً دقت کنید! رکوردی جهت حذف وضعیت انتخاب نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the accounting document of the double-clicked row as a modal dialog. The
        /// documentCode cell must hold an integer, or int.Parse throws.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                accounting.accountings.accountingDocumentRegistration r = new accounting.accountings.accountingDocumentRegistration();
                r.idDocument = int.Parse(dataGridView1.Rows[e.RowIndex].Cells["documentCode"].Value.ToString());
                r.generateStatus = dataGridView1.Rows[e.RowIndex].Cells["generateStatus"].Value.ToString();
                r.ShowDialog();
            }
        }



        /// <summary>
        /// Disposes the designer's components container, when one exists, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(checkStatusRemoved));
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(4, 513);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(1012, 25);
            this.button1.TabIndex = 29;
            this.button1.Text = "حذف وضعیت چک ";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(3, 17);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1006, 468);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Location = new System.Drawing.Point(4, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(1012, 509);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "نمایش جزئیات";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(67, 488);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(936, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "* جهت حذف وضعیت چک ، وضعیت مورد نظر را انتخاب و سپس بر روی حذف وضعیت چک کلیک کنید" +
    "، وضعیت چک به ترتیب از آخر باید حذف گردد. با حذف وضعیت ، سند حسابداری مرتبط با" +
    " آن حذف می گردد.";
            // 
            // checkStatusRemoved
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.ClientSize = new System.Drawing.Size(1023, 541);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "checkStatusRemoved";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "حذف وضعیت چک";
            this.Load += new System.EventHandler(this.checkStatusRemoved_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
