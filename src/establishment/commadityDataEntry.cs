/*
 * Enters opening stock per warehouse and goods. hold copies the form's fields into the static
 * accounting.commodityDataEntry after every change, and button4 validates from those copies before
 * moving the line in through commodityStock under a tracking code dated the first day of the year.
 * The grid reads back costOfCommodity rows of this movement type; pick loads one and sets
 * trackingCode, so saving replaces that row and button5 removes it. Every write checks the opening
 * document first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using accounting.operations;
using accounting.treasury;

namespace accounting.establishment
{
    /// <summary>
    /// Opening stock: per warehouse and goods a count at a unit fee, entered in the static holder
    /// accounting.commodityDataEntry and moved in through commodityStock (dated the first day of
    /// the year, movementType "موجودی اول دوره") so that the stock rows, cost pricing and the
    /// stock card see it. Double-click a line to edit or delete it; nothing changes once the
    /// opening document has been issued.
    /// </summary>
    public class commadityDataEntry : reports.reportForm
    {
        /// <summary>
        /// The movementType that marks opening stock; the grid, the duplicate check and each move
        /// use it.
        /// </summary>
        internal const string movement = "موجودی اول دوره";
        /// <summary>
        /// Tracking code of the line being edited; empty means the next save adds a new line.
        /// </summary>
        private string trackingCode = "";
        private GroupBox groupBox1;
        private Label label4, label5, label6, label7, label8;
        private TextBox textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11;
        private Button button4, button5, button6, button7, button8;

        public commadityDataEntry() : base("استقرار موجودی کالا", "select c.trackingCode,c.repository,r.title,c.Commodity,m.name,m.kind,c.counts,c.fee,c.counts*c.fee as total from costOfCommodity c left join repository r on r.code=c.repository and r.storeCode=c.storeCode left join commodity m on m.code=c.Commodity where c.storeCode=@storeCode and c.movementType=@p0 and (m.name like @like or r.title like @like) order by c.id",
            "جستجو:", false, new[] { "counts", "total" }, "repository", "کد انبار", "title", "انبار", "Commodity", "کد کالا", "name", "کالا", "kind", "واحد", "counts", "تعداد", "fee", "فی", "total", "مبلغ کل")
        {
            InitializeComponent();
            reset();
        }

        protected override System.Data.DataTable rows()
        {
            return table(query, movement);
        }

        private void commadityDataEntry_Shown(object sender, EventArgs e)
        {
            // Disables saving at open; each action checks again.
            button4.Enabled = !RegisteringBeginningBalance.issued(this, "کالاها");
        }

        private void reset()
        {
            trackingCode = "";
            foreach (TextBox box in new[] { textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11 })
                box.ResetText();
            // Writes the cleared fields into the holder as well, so it never keeps the previous
            // line.
            hold();
            button4.Text = "درج موجودی";
            button5.Enabled = false;
        }

        /// <summary>Keeps the line being entered in accounting.commodityDataEntry.</summary>
        private void hold()
        {
            // A count that does not parse becomes 0, which the save then rejects.
            double.TryParse(simicalon.remove(textBox9.Text), out double counts);
            long fee = treasuryData.amount(textBox10.Text);
            accounting.commodityDataEntry.id = trackingCode;
            accounting.commodityDataEntry.repositoryCode = textBox5.Text;
            accounting.commodityDataEntry.repositoryName = textBox6.Text;
            accounting.commodityDataEntry.commadityCode = textBox7.Text;
            accounting.commodityDataEntry.commadityName = textBox8.Text;
            accounting.commodityDataEntry.counts = counts.ToString();
            accounting.commodityDataEntry.fee = fee.ToString();
            // The total is rounded to a whole number, e.g. 2.5 at a fee of 1000 gives 2500;
            // textBox11 shows it with group separators.
            accounting.commodityDataEntry.total = ((long)Math.Round(counts * fee)).ToString();
            textBox11.Text = string.Format("{0:N0}", counts * fee);
        }

        private void pickInto(TextBox code, TextBox title, string query, string header)
        {
            // Cleared so that closing the picker without a choice returns early with nothing
            // changed.
            accountingMenuList.code = accountingMenuList.title = "";
            // The picker's title column is title for warehouses and name for goods.
            new RegisteringBeginningBalance.picker(query, header == "انبار" ? "title" : "name", header, header).ShowDialog(this);
            if (accountingMenuList.code == "")
                return;
            code.Text = accountingMenuList.code;
            title.Text = accountingMenuList.title;
            hold();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            pickInto(textBox5, textBox6, "select code,title from repository where status=1 and (code like @search or title like @search)", "انبار");
        }

        private void button8_Click(object sender, EventArgs e)
        {
            pickInto(textBox7, textBox8, "select code,name from commodity where status=1 and (code like @search or name like @search)", "کالا");
        }

        private void textBox9_TextChanged(object sender, EventArgs e)
        {
            // Keeps the holder and the total in step with the count as it is typed.
            hold();
        }

        private void textBox10_TextChanged(object sender, EventArgs e)
        {
            // Reformats the fee, then recomputes the total.
            textBox10.Text = simicalon.space(textBox10);
            hold();
        }

        /// <summary>Moves the line in; an edited line's old movement is taken back first.</summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (RegisteringBeginningBalance.issued(this, "کالاها"))
                return;
            // Copies the boxes once more, so the checks read the current line.
            hold();
            string message = null;
            // Required: a warehouse, goods and a count above zero. A second opening line for the
            // same warehouse and goods under another tracking code is refused.
            if (accounting.commodityDataEntry.repositoryCode == "" || accounting.commodityDataEntry.commadityCode == "" || double.Parse(accounting.commodityDataEntry.counts) <= 0)
                message = " .لطفاً دقت کنید ! برخی موارد جهت ثبت سند  پر نشده است . موارد ستاره دار الزامی می باشد";
            else if (treasuryData.read("select id from costOfCommodity where storeCode=@storeCode and movementType=@p0 and repository=@p1 and Commodity=@p2 and trackingCode<>@p3", movement, accounting.commodityDataEntry.repositoryCode, accounting.commodityDataEntry.commadityCode, trackingCode).Rows.Count > 0)
                message = "لطفاً دقت کنید ! موجودی اول دوره " + accounting.commodityDataEntry.commadityName + " در " + accounting.commodityDataEntry.repositoryName + " قبلا ثبت شده است";
            if (message != null)
            {
                MessageBox.Show(this, message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            bool adding = trackingCode == "";
            // An added line gets a new tracking code; an edited line's old movement is removed
            // first, so the stock is not counted twice.
            if (adding)
                trackingCode = new historys().trackingCode(userAccount.userId);
            else
                commodityStock.remove(trackingCode);
            // Moved in on the first day of the year, with sortTimeStream of that date as the order
            // key.
            string history = FinancialYear.beginHistoryOfFinancialYear;
            commodityStock.move(accounting.commodityDataEntry.repositoryCode, int.Parse(accounting.commodityDataEntry.commadityCode), double.Parse(accounting.commodityDataEntry.counts), double.Parse(accounting.commodityDataEntry.fee), trackingCode, history, commodityStock.sortTimeStream(history), movement);
            reset();
            grid();
            MessageBox.Show(this, adding ? " .درج با موفقیت انجام شد" : " .ویرایش با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            if (RegisteringBeginningBalance.issued(this, "کالاها") || DialogResult.Yes != MessageBox.Show(this, "آیا می خواهید موجودی اول دوره " + textBox8.Text + " را حذف کنید", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            // Removes the movement under the tracking code that pick loaded; button5 is enabled
            // only after that.
            commodityStock.remove(trackingCode);
            reset();
            grid();
            MessageBox.Show(this, "حذف با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            reset();
        }

        protected override void pick(DataGridViewRow row)
        {
            if (RegisteringBeginningBalance.issued(this, "کالاها"))
                return;
            Func<string, string> cell = column => Convert.ToString(row.Cells[column].Value);
            textBox5.Text = cell("repository");
            textBox6.Text = cell("title");
            textBox7.Text = cell("Commodity");
            textBox8.Text = cell("name");
            textBox9.Text = cell("counts");
            textBox10.Text = cell("fee");
            trackingCode = cell("trackingCode");
            // Runs again after trackingCode is set, because the TextChanged handlers above ran
            // hold with the previous tracking code.
            hold();
            button4.Text = "ویرایش موجودی";
            button5.Enabled = true;
        }

        /// <summary>
        /// Builds the line form and makes room for it by shrinking the grid and raising textBox4 by
        /// 140 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox { Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Location = new Point(9, 390), Size = new Size(882, 107), RightToLeft = RightToLeft.Yes, Text = "موجودی اول دوره" };
            label4 = new Label { AutoSize = true, Location = new Point(810, 20), Text = "انبار:" };
            textBox5 = new TextBox { Location = new Point(700, 17), Size = new Size(90, 21), ReadOnly = true };
            button7 = new Button { Location = new Point(660, 16), Size = new Size(39, 23), Text = "...", UseVisualStyleBackColor = true };
            textBox6 = new TextBox { Location = new Point(450, 17), Size = new Size(208, 21), ReadOnly = true };
            label5 = new Label { AutoSize = true, Location = new Point(400, 20), Text = "کالا:" };
            textBox7 = new TextBox { Location = new Point(290, 17), Size = new Size(90, 21), ReadOnly = true };
            button8 = new Button { Location = new Point(250, 16), Size = new Size(39, 23), Text = "...", UseVisualStyleBackColor = true };
            textBox8 = new TextBox { Location = new Point(20, 17), Size = new Size(228, 21), ReadOnly = true };
            label6 = new Label { AutoSize = true, Location = new Point(810, 47), Text = "تعداد:" };
            textBox9 = new TextBox { Location = new Point(700, 44), Size = new Size(90, 21) };
            label7 = new Label { AutoSize = true, Location = new Point(640, 47), Text = "فی:" };
            textBox10 = new TextBox { Location = new Point(480, 44), Size = new Size(150, 21) };
            label8 = new Label { AutoSize = true, Location = new Point(400, 47), Text = "مبلغ کل:" };
            textBox11 = new TextBox { Location = new Point(240, 44), Size = new Size(150, 21), ReadOnly = true };
            button4 = new Button { Location = new Point(480, 73), Size = new Size(310, 25), UseVisualStyleBackColor = true };
            button5 = new Button { Location = new Point(380, 73), Size = new Size(90, 25), Text = "حذف", UseVisualStyleBackColor = true };
            button6 = new Button { Location = new Point(280, 73), Size = new Size(90, 25), Text = "پاکسازی", UseVisualStyleBackColor = true };
            groupBox1.Controls.AddRange(new Control[] { label4, textBox5, button7, textBox6, label5, textBox7, button8, textBox8, label6, textBox9, label7, textBox10, label8, textBox11, button4, button5, button6 });
            button4.Click += button4_Click;
            button5.Click += button5_Click;
            button6.Click += button6_Click;
            button7.Click += button7_Click;
            button8.Click += button8_Click;
            textBox9.TextChanged += textBox9_TextChanged;
            textBox10.TextChanged += textBox10_TextChanged;
            Shown += commadityDataEntry_Shown;
            ClientSize = new Size(900, 560);
            dataGridView1.Height -= 140;
            textBox4.Top -= 140;
            Controls.Add(groupBox1);
        }
    }
}
