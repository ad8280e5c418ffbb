using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace accounting.reports
{
    /// <summary>
    /// The common form of the reports and lists: a date range and a free filter, a grid of the
    /// rows with the totals of some columns under it, and print through FastReport (a preview when
    /// setting.showPreviewPrint is set). Reports that differ only in their query and captions
    /// derive from it and give those in its constructor; a list that opens the chosen row
    /// overrides pick, one that builds its rows in code overrides rows.
    /// </summary>
    public class reportForm : Form
    {
        protected Label label1, label2, label3;
        protected TextBox textBox1, textBox2, textBox3, textBox4;
        protected Button button1, button2, button3;
        protected DataGridView dataGridView1;
        private IContainer components = null;

        /// <summary>SQL with @storeCode, @fromHistory, @toHistory, @filter (the filter's text)
        /// and @like ('%' + text + '%').</summary>
        protected string query;
        protected string[] sumColumns, headers;

        protected reportForm()
        {
            InitializeComponent();
        }

        /// <param name="filterCaption">label of the free filter; null when the report has none</param>
        /// <param name="dates">false hides the date range</param>
        /// <param name="sums">columns totalled under the grid</param>
        /// <param name="headers">column, caption pairs; the other columns are hidden</param>
        protected reportForm(string text, string query, string filterCaption, bool dates, string[] sums, params string[] headers) : this()
        {
            Name = GetType().Name;
            Text = text;
            this.query = query;
            sumColumns = sums;
            this.headers = headers;
            label3.Text = filterCaption;
            label3.Visible = textBox3.Visible = filterCaption != null;
            label1.Visible = label2.Visible = textBox1.Visible = textBox2.Visible = dates;
        }

        protected virtual void reportForm_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            textBox1.Text = FinancialYear.beginHistoryOfFinancialYear;
            textBox2.Text = FinancialYear.endHistoryOffFinancialYear;
            grid();
        }

        /// <summary>The rows of the report; by default query run with the filter's values.</summary>
        protected virtual DataTable rows()
        {
            return table(query);
        }

        /// <summary>Runs sql with the filter's values and @p0, @p1, … bound to values.</summary>
        protected DataTable table(string sql, params object[] values)
        {
            DataTable result = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, data.con))
            {
                SqlParameterCollection parameters = adapter.SelectCommand.Parameters;
                parameters.AddWithValue("@storeCode", store.storeCode);
                parameters.AddWithValue("@fromHistory", textBox1.Text.Trim());
                parameters.AddWithValue("@toHistory", textBox2.Text.Trim());
                parameters.AddWithValue("@filter", textBox3.Text.Trim());
                parameters.AddWithValue("@like", "%" + textBox3.Text.Trim() + "%");
                for (int i = 0; i < values.Length; i++)
                    parameters.AddWithValue("@p" + i, values[i]);
                adapter.Fill(result);
            }
            return result;
        }

        /// <summary>Fills the grid, names its columns and totals the sum columns; whole numbers
        /// have separators, except codes (columns named …code / …Code).</summary>
        public void grid()
        {
            DataTable result = rows();
            dataGridView1.DataSource = result;
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                int at = Array.IndexOf(headers, column.Name);
                column.Visible = at >= 0 && at % 2 == 0;
                if (column.Visible)
                    column.HeaderText = headers[at + 1];
                // Amounts are bigint; int columns are codes and numbers, shown as they are.
                if (column.ValueType == typeof(long))
                    column.DefaultCellStyle.Format = "N0";
                else if (column.ValueType == typeof(double) || column.ValueType == typeof(decimal))
                    column.DefaultCellStyle.Format = "#,0.###";
            }
            textBox4.Text = string.Join("   ", sumColumns.Select(name => dataGridView1.Columns[name].HeaderText + ": " + string.Format("{0:#,0.###}", result.Rows.Cast<DataRow>().Sum(row => row[name] == DBNull.Value ? 0 : Convert.ToDecimal(row[name])))));
        }

        /// <summary>What a double-click on a row does; nothing for a plain report.</summary>
        protected virtual void pick(DataGridViewRow row)
        {
        }

        protected void button1_Click(object sender, EventArgs e)
        {
            grid();
        }

        /// <summary>Prints the rows on screen with the caption, the store and the filter as
        /// parameters.</summary>
        protected void button2_Click(object sender, EventArgs e)
        {
            FastReport.Report report = new FastReport.Report();
            report.SetParameterValue("title", Text);
            report.SetParameterValue("storeName", store.storeName);
            report.SetParameterValue("fromHistory", textBox1.Visible ? textBox1.Text : "");
            report.SetParameterValue("toHistory", textBox2.Visible ? textBox2.Text : "");
            report.SetParameterValue("filter", textBox3.Text);
            report.SetParameterValue("sum", textBox4.Text);
            report.RegisterData((DataTable)dataGridView1.DataSource, Name);
            print(report);
        }

        /// <summary>Shows the report's preview when setting.showPreviewPrint is set, else prints
        /// one copy without a dialog.</summary>
        public static void print(FastReport.Report report)
        {
            if (setting.showPreviewPrint)
                report.Show();
            else
            {
                report.PrintSettings.ShowDialog = false;
                report.PrintSettings.Copies = 1;
                report.Print();
            }
        }

        protected void button3_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                pick(dataGridView1.Rows[e.RowIndex]);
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
            label2 = new Label();
            label3 = new Label();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            textBox3 = new TextBox();
            textBox4 = new TextBox();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            dataGridView1 = new DataGridView();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(830, 12);
            label1.Text = "از تاریخ:";
            textBox1.Location = new Point(740, 9);
            textBox1.MaxLength = 10;
            textBox1.Size = new Size(85, 21);
            textBox1.TabIndex = 0;
            label2.AutoSize = true;
            label2.Location = new Point(690, 12);
            label2.Text = "تا تاریخ:";
            textBox2.Location = new Point(600, 9);
            textBox2.MaxLength = 10;
            textBox2.Size = new Size(85, 21);
            textBox2.TabIndex = 1;
            label3.AutoSize = true;
            label3.Location = new Point(520, 12);
            textBox3.Location = new Point(330, 9);
            textBox3.RightToLeft = RightToLeft.Yes;
            textBox3.Size = new Size(180, 21);
            textBox3.TabIndex = 2;
            button1.Location = new Point(230, 8);
            button1.Size = new Size(90, 23);
            button1.TabIndex = 3;
            button1.Text = "نمایش";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.Location = new Point(9, 38);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RightToLeft = RightToLeft.Yes;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(882, 400);
            dataGridView1.TabIndex = 4;
            dataGridView1.CellMouseDoubleClick += dataGridView1_CellMouseDoubleClick;
            textBox4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBox4.Location = new Point(9, 444);
            textBox4.ReadOnly = true;
            textBox4.RightToLeft = RightToLeft.Yes;
            textBox4.Size = new Size(882, 21);
            textBox4.TabIndex = 5;
            button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button2.Location = new Point(771, 471);
            button2.Size = new Size(120, 25);
            button2.TabIndex = 6;
            button2.Text = "چاپ";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button3.Location = new Point(645, 471);
            button3.Size = new Size(120, 25);
            button3.TabIndex = 7;
            button3.Text = "انصراف/خروج";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(900, 502);
            Controls.Add(label1);
            Controls.Add(textBox1);
            Controls.Add(label2);
            Controls.Add(textBox2);
            Controls.Add(label3);
            Controls.Add(textBox3);
            Controls.Add(button1);
            Controls.Add(dataGridView1);
            Controls.Add(textBox4);
            Controls.Add(button2);
            Controls.Add(button3);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            StartPosition = FormStartPosition.CenterScreen;
            Load += reportForm_Load;
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
