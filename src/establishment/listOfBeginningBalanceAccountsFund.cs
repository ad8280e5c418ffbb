using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.establishment
{
    /// <summary>
    /// List of the funds' opening balances (table RegisteringBeginningBalanceAccountsFund) with
    /// their total. The caller sets status: "0" while no opening document has been issued, when a
    /// double-click opens editRegisteringBeginningBalanceAccountsFund for the row; otherwise the
    /// row cannot be edited and a message says why.
    /// </summary>
    public class listOfBeginningBalanceAccountsFund : Form
    {
        public string status;
        private DataGridView dataGridView1;
        private Label label1;
        private TextBox textBox1;
        private Button button1;
        private IContainer components = null;

        public listOfBeginningBalanceAccountsFund()
        {
            InitializeComponent();
        }

        private void listOfBeginningBalanceAccountsFund_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                this.BackColor = Color.FromName(setting.formsColor);
            }
            grid();
        }

        /// <summary>
        /// Lists the store's opening balances and totals their amounts.
        /// </summary>
        private void grid()
        {
            DataTable table = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter("select FundCode,FundName,documentType,amount,info from RegisteringBeginningBalanceAccountsFund where storeCode=@storeCode order by FundCode", data.con))
            {
                adapter.SelectCommand.Parameters.AddWithValue("@storeCode", store.storeCode);
                adapter.Fill(table);
            }
            dataGridView1.DataSource = table;
            dataGridView1.Columns["FundCode"].HeaderText = "کد تنخواه";
            dataGridView1.Columns["FundName"].HeaderText = "نام تنخواه";
            dataGridView1.Columns["documentType"].HeaderText = "نوع سند";
            dataGridView1.Columns["amount"].HeaderText = "مبلغ";
            dataGridView1.Columns["info"].HeaderText = "توضیحات";
            dataGridView1.Columns["FundName"].Width = 200;
            dataGridView1.Columns["amount"].DefaultCellStyle.Format = "N0";
            long total = 0;
            foreach (DataRow row in table.Rows)
            {
                total += Convert.ToInt64(row["amount"]);
            }
            textBox1.Text = total.ToString("N0");
        }

        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (status != "0")
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! برای استقرار اول دوره تنخواه ها ، قبلا سند حسابداری صادر شده است و برای ویرایش باید سند حسابداری استقرار حذف گردد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            accounting.establishment.editEstablishment.editRegisteringBeginningBalanceAccountsFund edit = new accounting.establishment.editEstablishment.editRegisteringBeginningBalanceAccountsFund();
            edit.textBox12.Text = row.Cells["FundCode"].Value.ToString();
            edit.textBox13.Text = row.Cells["FundName"].Value.ToString();
            edit.comboBox1.Text = row.Cells["documentType"].Value.ToString();
            edit.textBox14.Text = row.Cells["amount"].Value.ToString();
            edit.textBox2.Text = row.Cells["info"].Value.ToString();
            edit.ShowDialog(this);
            grid();
        }

        private void button1_Click(object sender, EventArgs e)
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

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.Location = new Point(9, 9);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RightToLeft = RightToLeft.Yes;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(700, 350);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(640, 369);
            this.label1.Name = "label1";
            this.label1.Text = "جمع مبالغ:";
            this.textBox1.Location = new Point(480, 366);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(150, 21);
            this.textBox1.TabIndex = 1;
            this.button1.Location = new Point(9, 364);
            this.button1.Name = "button1";
            this.button1.Size = new Size(101, 25);
            this.button1.TabIndex = 2;
            this.button1.Text = "انصراف/خروج";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Azure;
            this.ClientSize = new Size(718, 397);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "listOfBeginningBalanceAccountsFund";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "لیست مانده ابتدای دوره تنخواه ها";
            this.Load += new EventHandler(this.listOfBeginningBalanceAccountsFund_Load);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
