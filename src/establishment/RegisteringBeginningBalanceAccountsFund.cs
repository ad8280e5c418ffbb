namespace accounting.establishment
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class RegisteringBeginningBalanceAccountsFund : Form
    {
        GroupBox groupBox3;
        LinkLabel linkLabel1;
        TextBox textBox27;
        Label label26;
        Label label22;
        TextBox textBox23;
        DataGridView dataGridView2;
        TextBox textBox2;
        ComboBox comboBox1;
        Label label28;
        Label label27;
        TextBox textBox14;
        TextBox textBox13;
        Button button6;
        Button button8;
        TextBox textBox12;
        Label label20;
        Label label10;
        Label label9;
        Button button1;
        Button button7;
        Button button10;
        GroupBox groupBox1;
        Label label1;
        Button button9;

        int id = 0;
        string exist = "";
        int documentID = 0;
        long totalSum = 0;
        int detailCode = 0;
        string status = "";

        private System.ComponentModel.IContainer components = null;

        public RegisteringBeginningBalanceAccountsFund()
        {
            InitializeComponent();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            accountingMenuList.code = "";
            accountingMenuList.title = "";
            accounting.menu.fundMenu fundMenu = new accounting.menu.fundMenu();
            fundMenu.ShowDialog();
            textBox12.Text = accountingMenuList.code;
            textBox13.Text = accountingMenuList.title;
        }

        private void textBox14_TextChanged(object sender, EventArgs e)
        {
            textBox14.Text = simicalon.space(textBox14);
        }
        
        private void textBox27_TextChanged(object sender, EventArgs e)
        {
            textBox27.Text = simicalon.space(textBox27);
        }

        private void textBox23_TextChanged(object sender, EventArgs e)
        {
            textBox23.Text = simicalon.space(textBox23);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing); 
            Microsoft.Office.Interop.Excel._Worksheet worksheet = null; ;
            excel.Visible = true;
            worksheet = workbook.Sheets["Sheet1"];
            worksheet = workbook.ActiveSheet;
            worksheet.Name = "Exported from gridview";
            for (int i = 1; i < dataGridView2.Columns.Count + 1; i++)
            {
                worksheet.Cells[1, i] = dataGridView2.Columns[i - 1].HeaderText;
            }
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                for (int j = 0; j < dataGridView2.Columns.Count; j++)
                {
                    worksheet.Cells[i + 2, j + 1] = dataGridView2.Rows[i].Cells[j].Value.ToString();
                }
            }
        }

        private void RegisteringBeginningBalanceAccountsFund_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                this.BackColor = Color.FromName(setting.formsColor);
            }
            historys history = new historys();

            comboBox1.Text = "بدهکار";
            textBox12.Select();

            dataGridView2.DataSource = data.dAdapter("RegisteringBeginningBalanceAccountsFund", "select * from RegisteringBeginningBalanceAccountsFund ");
            grid();
            sum();
        }

        public void grid()
        {
            dataGridView2.Columns["id"].HeaderText = "ردیف";
            dataGridView2.Columns["detailCode"].HeaderText = "ردیف";
            dataGridView2.Columns["trackingCode"].HeaderText = "کد رهگیری";
            dataGridView2.Columns["history"].HeaderText = "تاریخ";
            dataGridView2.Columns["FundCode"].HeaderText = "کد تنخواه";
            dataGridView2.Columns["FundName"].HeaderText = " نام تنخواه";
            dataGridView2.Columns["documentType"].HeaderText = "نوع سند";
            dataGridView2.Columns["amount"].HeaderText = "مبلغ";
            dataGridView2.Columns["info"].HeaderText = "توضیحات";
            dataGridView2.Columns["userEntry"].HeaderText = "کاربر";
            dataGridView2.Columns["historyEntry"].HeaderText = "تاریخ";

            dataGridView2.Columns["id"].Width = 50;
            dataGridView2.Columns["detailCode"].Width = 70;
            dataGridView2.Columns["history"].Width = 80;
            dataGridView2.Columns["trackingCode"].Width = 135;
            dataGridView2.Columns["FundCode"].Width = 100;
            dataGridView2.Columns["FundName"].Width = 300;
            dataGridView2.Columns["documentType"].Width = 100;
            dataGridView2.Columns["amount"].Width = 150;
            dataGridView2.Columns["info"].Width = 350;
            dataGridView2.Columns["userEntry"].Width = 80;
            dataGridView2.Columns["historyEntry"].Width = 80;

            dataGridView2.Columns["id"].Visible = false;
            dataGridView2.Columns["storeCode"].Visible = false;
            dataGridView2.Columns["history"].Visible = false;
            dataGridView2.Columns["userEntry"].Visible = false;
            dataGridView2.Columns["historyEntry"].Visible = false;
            dataGridView2.Columns["trackingCode"].Visible = false;

            dataGridView2.Columns["amount"].DefaultCellStyle.Format = "N0";
        }

        public void sum()
        {
            totalSum = 0;
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                totalSum += System.Convert.ToInt64(dataGridView2.Rows[i].Cells["amount"].Value);
            }
            textBox23.Text = totalSum.ToString();
            textBox27.Text = dataGridView2.Rows.Count.ToString();
        }

        public void F_Clicking(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                button10_Click(e, e);
            }
            else if (e.KeyCode == Keys.F4)
            {
                button8_Click(e, e);
            }
            else if (e.KeyCode == Keys.F3)
            {
                button9_Click(e, e);
            }
            else if (e.KeyCode == Keys.F2)
            {
                button7_Click(e, e);
            }
            else if (e.KeyCode == Keys.F1)
            {
                textBox12.Select();

            }
            else if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{tab}");
            }
        }

        public void reset()
        {
            textBox2.ResetText();
            textBox12.ResetText();
            textBox13.ResetText();
            textBox14.ResetText();
            textBox27.Text = "0";
            textBox12.Select();
        }

        private void button9_Click(object sender, EventArgs e)
        {
            if (textBox12.Text.Trim() != "" & textBox14.Text.Trim()!="" & textBox14.Text.Trim() != "0")
            {
                exist = data.existItem("RegisteringBeginningBalanceAccountsFund", "FundCode", "FundName", textBox12.Text.Trim());
                if (exist != "0")
                {
                    MessageBox.Show(this, "لطفاً دقت کنید !  با کد  فوق قبلا تنخواهی با مشخصات ' " + exist + "' ثبت شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    id = data.idNumber("RegisteringBeginningBalanceAccountsFund");
                    detailCode++;

                    data.com = new System.Data.SqlClient.SqlCommand("insert into RegisteringBeginningBalanceAccountsFund (id,storeCode,detailCode,FundCode,FundName,documentType,amount,info,userEntry,historyEntry) values (@id,@storeCode,@detailCode,@FundCode,@FundName,@documentType,@amount,@info,@userEntry,@historyEntry)", data.con);
                    data.com.Parameters.AddWithValue("@id", id);
                    data.com.Parameters.AddWithValue("@storeCode", store.storeCode);
                    data.com.Parameters.AddWithValue("@detailCode", detailCode);
                    data.com.Parameters.AddWithValue("@FundCode", textBox12.Text.Trim());
                    data.com.Parameters.AddWithValue("@FundName", textBox13.Text.Trim());
                    data.com.Parameters.AddWithValue("@documentType", comboBox1.Text);
                    data.com.Parameters.AddWithValue("@amount", simicalon.remove(textBox14.Text.Trim()));
                    data.com.Parameters.AddWithValue("@info", simicalon.remove(textBox2.Text.Trim()));
                    data.com.Parameters.AddWithValue("@userEntry", userAccount.userId);
                    data.com.Parameters.AddWithValue("@historyEntry", historys.historyFull);
                    data.open();
                    data.com.ExecuteNonQuery();
                    data.close();
                    data.idNumberUpdate("RegisteringBeginningBalanceAccountsFund", id);

                    dataGridView2.DataSource = data.dAdapter("RegisteringBeginningBalanceAccountsFund", "select * from RegisteringBeginningBalanceAccountsFund");
                    reset();
                    sum();
                    MessageBox.Show(this, " .درج با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(this, " .لطفاً دقت کنید ! برخی موارد جهت ثبت سند  پر نشده است . موارد ستاره دار الزامی می باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void textBox14_KeyPress(object sender, KeyPressEventArgs e)
        {
            //بررسی عدد بودن داده های تایپ شده
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8 /* Backspace */)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void dataGridView2_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if(status=="0")
                {
                    accounting.establishment.editEstablishment.editRegisteringBeginningBalanceAccountsFund editRegisteringBeginningBalanceAccountsFund = new accounting.establishment.editEstablishment.editRegisteringBeginningBalanceAccountsFund();
                   
                    editRegisteringBeginningBalanceAccountsFund.textBox12.Text = dataGridView2.Rows[e.RowIndex].Cells["FundCode"].Value.ToString();
                    editRegisteringBeginningBalanceAccountsFund.textBox13.Text = dataGridView2.Rows[e.RowIndex].Cells["FundName"].Value.ToString();
                    editRegisteringBeginningBalanceAccountsFund.comboBox1.Text = dataGridView2.Rows[e.RowIndex].Cells["documentType"].Value.ToString();
                    editRegisteringBeginningBalanceAccountsFund.textBox14.Text = dataGridView2.Rows[e.RowIndex].Cells["amount"].Value.ToString();
                    editRegisteringBeginningBalanceAccountsFund.textBox2.Text = dataGridView2.Rows[e.RowIndex].Cells["info"].Value.ToString();

                    editRegisteringBeginningBalanceAccountsFund.ShowDialog();

                    dataGridView2.DataSource = data.dAdapter("RegisteringBeginningBalanceAccountsFund", "select * from RegisteringBeginningBalanceAccountsFund");
                    sum();
                }
                else
                {
                    MessageBox.Show(this, ".لطفاً دقت کنید ! برای استقرار اول دوره حسابهای دریافتنی ، قبلا سند حسابداری صادر شده است و برای ویرایش باید سند حسابداری استقرار حذف گردد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void RegisteringBeginningBalanceAccountsFund_Shown(object sender, EventArgs e)
        {
            if (data.existItem("establishmentDocument", "storeCode", "storeCode", store.storeCode) != "0")
            {
                status = "1";
                button9.Enabled = false;
                MessageBox.Show(this, ".لطفاً دقت کنید ! برای استقرار اول دوره حسابهای دریافتنی ، قبلا سند حسابداری صادر شده است و برای ویرایش باید سند حسابداری استقرار حذف گردد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                status = "0";
                button9.Enabled = true;
            }
        }
         
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            listOfBeginningBalanceAccountsFund listOfBeginningBalanceAccountsFund = new listOfBeginningBalanceAccountsFund();
            listOfBeginningBalanceAccountsFund.status = status;
            listOfBeginningBalanceAccountsFund.ShowDialog();

            dataGridView2.DataSource = data.dAdapter("RegisteringBeginningBalanceAccountsFund", "select * from RegisteringBeginningBalanceAccountsFund");
            sum();
        }

        private void textBox12_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                accountingMenuList.code = "";
                accountingMenuList.title = "";
                accounting.menu.fundMenu fundMenu = new accounting.menu.fundMenu();
                fundMenu.ShowDialog();
                textBox12.Text = accountingMenuList.code;
                textBox13.Text = accountingMenuList.title;
                if (textBox12.Text != "")
                {
                    textBox14.Select();
                }
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
        }
        
        private void button10_Click(object sender, EventArgs e)
        {
        }
         
        private void textBox14_KeyDown(object sender, KeyEventArgs e)
        {
            F_Clicking(e);
        }

        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            F_Clicking(e);
        }

        private void comboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            F_Clicking(e);
        }

        private void textBox13_KeyDown(object sender, KeyEventArgs e)
        {
            F_Clicking(e);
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisteringBeginningBalanceAccountsFund));
            groupBox3 = new GroupBox();
            linkLabel1 = new LinkLabel();
            textBox27 = new TextBox();
            label26 = new Label();
            label22 = new Label();
            textBox23 = new TextBox();
            dataGridView2 = new DataGridView();
            textBox2 = new TextBox();
            comboBox1 = new ComboBox();
            label28 = new Label();
            label27 = new Label();
            textBox14 = new TextBox();
            textBox13 = new TextBox();
            button6 = new Button();
            button8 = new Button();
            textBox12 = new TextBox();
            label20 = new Label();
            label10 = new Label();
            label9 = new Label();
            button1 = new Button();
            button7 = new Button();
            button10 = new Button();
            groupBox1 = new GroupBox();
            label1 = new Label();
            button9 = new Button();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(linkLabel1);
            groupBox3.Controls.Add(textBox27);
            groupBox3.Controls.Add(label26);
            groupBox3.Controls.Add(label22);
            groupBox3.Controls.Add(textBox23);
            groupBox3.Controls.Add(dataGridView2);
            groupBox3.Location = new Point(6, 148);
            groupBox3.Name = "groupBox3";
            groupBox3.RightToLeft = RightToLeft.Yes;
            groupBox3.Size = new Size(1057, 426);
            groupBox3.TabIndex = 31;
            groupBox3.TabStop = false;
            groupBox3.Text = "موارد ثبت شده";
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new Point(447, 401);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(160, 13);
            linkLabel1.TabIndex = 7;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "لیست مانده ابتدای دوره تنخواه ها";
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            // 
            // textBox27
            // 
            textBox27.Location = new Point(964, 397);
            textBox27.Name = "textBox27";
            textBox27.ReadOnly = true;
            textBox27.Size = new Size(52, 21);
            textBox27.TabIndex = 2;
            textBox27.TabStop = false;
            textBox27.Text = "0";
            textBox27.TextChanged += new EventHandler(textBox27_TextChanged);
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new Point(1019, 401);
            label26.Name = "label26";
            label26.Size = new Size(34, 13);
            label26.TabIndex = 1;
            label26.Text = "تعداد:";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(154, 401);
            label22.Name = "label22";
            label22.Size = new Size(47, 13);
            label22.TabIndex = 5;
            label22.Text = "جمع کل:";
            // 
            // textBox23
            // 
            textBox23.Location = new Point(4, 397);
            textBox23.Name = "textBox23";
            textBox23.ReadOnly = true;
            textBox23.Size = new Size(146, 21);
            textBox23.TabIndex = 6;
            textBox23.TabStop = false;
            textBox23.Text = "0";
            textBox23.TextChanged += new EventHandler(textBox23_TextChanged);
            // 
            // dataGridView2
            // 
            dataGridView2.AllowUserToAddRows = false;
            dataGridView2.AllowUserToDeleteRows = false;
            dataGridView2.AllowUserToResizeColumns = false;
            dataGridView2.AllowUserToResizeRows = false;
            dataGridView2.BackgroundColor = SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView2.Location = new Point(3, 17);
            dataGridView2.Name = "dataGridView2";
            dataGridView2.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView2.Size = new Size(1051, 375);
            dataGridView2.TabIndex = 0;
            dataGridView2.TabStop = false;
            dataGridView2.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dataGridView2_CellMouseDoubleClick);
            // 
            // textBox2
            // 
            textBox2.Location = new Point(350, 88);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(482, 21);
            textBox2.TabIndex = 69;
            textBox2.KeyDown += new KeyEventHandler(textBox2_KeyDown);
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] {
            "بدهکار"});
            comboBox1.Location = new Point(694, 39);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(138, 21);
            comboBox1.TabIndex = 14;
            comboBox1.TabStop = false;
            comboBox1.KeyDown += new KeyEventHandler(comboBox1_KeyDown);
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.ForeColor = Color.Red;
            label28.Location = new Point(835, 21);
            label28.Name = "label28";
            label28.Size = new Size(13, 13);
            label28.TabIndex = 6;
            label28.Text = "*";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.ForeColor = Color.Red;
            label27.Location = new Point(835, 68);
            label27.Name = "label27";
            label27.Size = new Size(13, 13);
            label27.TabIndex = 11;
            label27.Text = "*";
            // 
            // textBox14
            // 
            textBox14.Location = new Point(695, 64);
            textBox14.Name = "textBox14";
            textBox14.Size = new Size(137, 21);
            textBox14.TabIndex = 12;
            textBox14.TextChanged += new EventHandler(textBox14_TextChanged);
            textBox14.KeyDown += new KeyEventHandler(textBox14_KeyDown);
            textBox14.KeyPress += new KeyPressEventHandler(textBox14_KeyPress);
            // 
            // textBox13
            // 
            textBox13.Location = new Point(347, 15);
            textBox13.Name = "textBox13";
            textBox13.ReadOnly = true;
            textBox13.Size = new Size(347, 21);
            textBox13.TabIndex = 9;
            textBox13.TabStop = false;
            textBox13.KeyDown += new KeyEventHandler(textBox13_KeyDown);
            // 
            // button6
            // 
            button6.Location = new Point(694, 14);
            button6.Name = "button6";
            button6.Size = new Size(38, 23);
            button6.TabIndex = 8;
            button6.Text = "...";
            button6.UseVisualStyleBackColor = true;
            button6.Click += new EventHandler(button6_Click);
            // 
            // button8
            // 
            button8.Location = new Point(353, 123);
            button8.Name = "button8";
            button8.Size = new Size(101, 25);
            button8.TabIndex = 30;
            button8.Text = "F4 انصراف/خروج ";
            button8.UseVisualStyleBackColor = true;
            button8.Click += new EventHandler(button8_Click);
            // 
            // textBox12
            // 
            textBox12.Location = new Point(732, 15);
            textBox12.Name = "textBox12";
            textBox12.ReadOnly = true;
            textBox12.Size = new Size(100, 21);
            textBox12.TabIndex = 7;
            textBox12.KeyDown += new KeyEventHandler(textBox12_KeyDown);
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(836, 41);
            label20.Name = "label20";
            label20.Size = new Size(60, 13);
            label20.TabIndex = 13;
            label20.Text = "نوع حساب:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(865, 68);
            label10.Name = "label10";
            label10.Size = new Size(31, 13);
            label10.TabIndex = 10;
            label10.Text = "مبلغ:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(851, 19);
            label9.Name = "label9";
            label9.Size = new Size(38, 13);
            label9.TabIndex = 5;
            label9.Text = "تنخواه:";
            // 
            // button1
            // 
            button1.Location = new Point(6, 123);
            button1.Name = "button1";
            button1.Size = new Size(101, 25);
            button1.TabIndex = 33;
            button1.Text = "خروجی اکسل";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // button7
            // 
            button7.Location = new Point(762, 123);
            button7.Name = "button7";
            button7.Size = new Size(76, 25);
            button7.TabIndex = 29;
            button7.Text = "F2 پاکسازی ";
            button7.UseVisualStyleBackColor = true;
            button7.Click += new EventHandler(button7_Click);
            // 
            // button10
            // 
            button10.Location = new Point(6, 577);
            button10.Name = "button10";
            button10.Size = new Size(1057, 25);
            button10.TabIndex = 32;
            button10.Text = " چاپ مانده ابتدای دوره تنخواه ها";
            button10.UseVisualStyleBackColor = true;
            button10.Click += new EventHandler(button10_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(textBox2);
            groupBox1.Controls.Add(comboBox1);
            groupBox1.Controls.Add(label28);
            groupBox1.Controls.Add(label27);
            groupBox1.Controls.Add(textBox14);
            groupBox1.Controls.Add(textBox13);
            groupBox1.Controls.Add(button6);
            groupBox1.Controls.Add(textBox12);
            groupBox1.Controls.Add(label20);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(label9);
            groupBox1.Location = new Point(6, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.RightToLeft = RightToLeft.Yes;
            groupBox1.Size = new Size(1057, 118);
            groupBox1.TabIndex = 27;
            groupBox1.TabStop = false;
            groupBox1.Text = "مشخصات تنخواه";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(845, 92);
            label1.Name = "label1";
            label1.Size = new Size(51, 13);
            label1.TabIndex = 10;
            label1.Text = "توضیحات:";
            // 
            // button9
            // 
            button9.Location = new Point(453, 123);
            button9.Name = "button9";
            button9.Size = new Size(310, 25);
            button9.TabIndex = 28;
            button9.Text = "F3 درج مانده تنخواه ";
            button9.UseVisualStyleBackColor = true;
            button9.Click += new EventHandler(button9_Click);
            // 
            // RegisteringBeginningBalanceAccountsFund
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(1069, 605);
            Controls.Add(groupBox3);
            Controls.Add(button8);
            Controls.Add(button1);
            Controls.Add(button7);
            Controls.Add(button10);
            Controls.Add(groupBox1);
            Controls.Add(button9);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            Name = "RegisteringBeginningBalanceAccountsFund";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "استقرار موجودی اول دوره تنخواه ها";
            Load += new EventHandler(RegisteringBeginningBalanceAccountsFund_Load);
            Shown += new EventHandler(RegisteringBeginningBalanceAccountsFund_Shown);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
