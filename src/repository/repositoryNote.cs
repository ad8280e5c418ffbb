/*
 * Edits one warehouse note, whose lines are held in the lines table bound to the grid. Lines are
 * added or removed in memory; saving rewrites all the note's repositoryNote rows, and then carry
 * moves the stock. The static carry, pending, drop and write are also used when invoices are
 * saved: pending adds an invoice line to that invoice's waiting note, and drop takes back and
 * deletes the invoice's notes. Rows are written with status '0', and carry sets them to '1'. Each
 * note's stock is taken back with commodityStock.remove before it is moved again, so its movements
 * are never counted twice.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using accounting.operations;

namespace accounting.repository
{
    /// <summary>
    /// A warehouse note: a receipt (goods in) or an issue note (goods out) of goods and their
    /// counts in one warehouse on a date, one row per line in repositoryNote. Saving carries it out
    /// (carry): its stock movements are made anew under the note's own trackingCode, so that an
    /// edit or a delete takes back exactly its movements. With setting.draftCommodityByHandle a
    /// saved sale or purchase leaves its note pending (pending); opening it here and saving carries
    /// it out. Set trackingCode before Show to open a note.
    /// </summary>
    public class repositoryNote : Form
    {
        /// <summary>
        /// An empty value means a new note. Load reads this value, and save fills it in when the
        /// note is first written.
        /// </summary>
        public string trackingCode = "";

        protected Label label1, label2, label3, label4, label5;
        protected TextBox textBox1, textBox2, textBox3, textBox4;
        protected ComboBox comboBox1;
        protected Button button1, button2, button3, button4, button5, button6, button7;
        protected DataGridView dataGridView1;
        private IContainer components = null;

        /// <summary>
        /// type is either "receipt" or "draft"; it sets the row type written and decides whether
        /// stock is checked.
        /// </summary>
        private readonly string type;
        /// <summary>
        /// lines holds the rows shown and edited in the grid. button2 adds to it with NewRow, so it
        /// must keep the repositoryNote columns even when no row matches.
        /// </summary>
        private DataTable lines;
        /// <summary>
        /// factor holds the invoice trackingCode of a note made from an invoice, or "" for a note
        /// written by hand. It locks the lines and decides whether a delete removes the note or
        /// sends it back to waiting.
        /// </summary>
        private string factor = "";
        /// <summary>
        /// noteCode is the serial number of the note, counted separately for receipts and for issue
        /// notes.
        /// </summary>
        private int noteCode;
        /// <summary>
        /// fromList is true when the form opened an existing note; the form then closes after a
        /// save instead of starting a blank note.
        /// </summary>
        private bool fromList;

        /// <param name="type">"receipt" (goods in) or "draft" (goods out)</param>
        public repositoryNote(string type)
        {
            InitializeComponent();
            this.type = type;
            Text = type == "receipt" ? "رسید انبار" : "حواله انبار";
        }

        /// <summary>Leaves the line of a saved invoice (factor) in the pending note of that invoice:
        /// a receipt at the line's cost per unit when stock comes in, else an issue note.</summary>
        public static void pending(string factor, int stock, DataRow line, string repository, string history, string info)
        {
            // A stock of zero or less makes an issue note.
            string type = stock > 0 ? "receipt" : "draft";
            // Every line of one invoice goes into the same note. Only the first line finds no row,
            // and it takes the next number and a fresh trackingCode.
            DataTable note = factorForm.read("select trackingCode,noteCode from repositoryNote where storeCode=@storeCode and factorTrackingCode=@p0", factor);
            double counts = Convert.ToDouble(line["counts"]);
            // A receipt's fee per unit is costOF divided by counts, so costOF 12000 over counts 4
            // gives 3000. An issue line is written at fee 0, and carry later sets its fee from
            // commodityStock.move.
            write(type, note.Rows.Count > 0 ? Convert.ToInt32(note.Rows[0][1]) : next(type), note.Rows.Count > 0 ? note.Rows[0][0].ToString() : new historys().trackingCode(userAccount.userId),
                factor, repository, history, info, Convert.ToInt32(line["commodityCode"]), line["commodity"].ToString(), counts, stock > 0 ? Convert.ToDouble(line["costOF"]) / counts : 0);
        }

        /// <summary>Takes back the stock of the notes of an invoice and deletes them.</summary>
        public static void drop(string factor)
        {
            // Each note's stock is taken back before its rows are deleted, because its
            // trackingCode is needed to find the movements.
            foreach (DataRow note in factorForm.read("select distinct trackingCode from repositoryNote where storeCode=@storeCode and factorTrackingCode=@p0", factor).Rows)
                commodityStock.remove(note[0].ToString());
            factorForm.execute("delete from repositoryNote where storeCode=@storeCode and factorTrackingCode=@p0", factor);
        }

        /// <summary>Carries the note out: takes back its movements and moves each line anew, a
        /// receipt's at its fee, an issue note's at the average cost, which becomes its fee.</summary>
        public static void carry(string trackingCode)
        {
            // Taking back the earlier movements first lets a note be carried again after an edit
            // without doubling its stock.
            commodityStock.remove(trackingCode);
            foreach (DataRow line in factorForm.read("select * from repositoryNote where storeCode=@storeCode and trackingCode=@p0 order by id", trackingCode).Rows)
            {
                double counts = Convert.ToDouble(line["counts"]);
                string type = line["type"].ToString();
                // Receipt lines move a positive count and issue lines a negative one. The fee that
                // move returns is written back to the row.
                double fee = commodityStock.move(line["repositoryCode"].ToString(), Convert.ToInt32(line["commodityCode"]), type == "receipt" ? counts : -counts, Convert.ToDouble(line["fee"]),
                    trackingCode, line["history"].ToString(), line["sortTimeStream"].ToString(), type);
                // The totalPrice is rounded to a whole number: fee 2500.4 times counts 3 gives
                // 7501.2, which is stored as 7501.
                factorForm.execute("update repositoryNote set status='1',fee=@p0,totalPrice=@p1 where id=@p2", fee, (long)Math.Round(fee * counts), line["id"]);
            }
        }

        private static void write(string type, int noteCode, string trackingCode, string factor, string repository, string history, string info, int code, string name, double counts, double fee)
        {
            // Every row is written with status '0', waiting, and carry marks it '1'.
            // sortTimeStream is derived from the note's date.
            factorForm.execute("insert into repositoryNote (storeCode,type,noteCode,trackingCode,factorTrackingCode,repositoryCode,history,info,status,commodityCode,commodity,counts,fee,totalPrice,sortTimeStream,userEntry,historyEntry) values (@storeCode,@p0,@p1,@p2,@p3,@p4,@p5,@p6,'0',@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14)",
                type, noteCode, trackingCode, factor, repository, history, info, code, name, counts, fee, (long)Math.Round(fee * counts), commodityStock.sortTimeStream(history), userAccount.userId, historys.historyFull);
        }

        private static int next(string type)
        {
            // Numbers count up per store and type, so receipts and issue notes are numbered
            // separately. With no rows yet, coalesce makes the first number 1.
            return Convert.ToInt32(factorForm.read("select coalesce(max(noteCode),0)+1 from repositoryNote where storeCode=@storeCode and type=@p0", type).Rows[0][0]);
        }

        private void message(string text)
        {
            MessageBox.Show(this, text, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void repositoryNote_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            // Only warehouses with status 1 can be chosen.
            comboBox1.DataSource = factorForm.read("select code,title from repository where storeCode=@storeCode and status=1 order by code");
            comboBox1.DisplayMember = "title";
            comboBox1.ValueMember = "code";
            fromList = trackingCode != "";
            open(trackingCode);
        }

        /// <summary>Shows the note of that trackingCode, or an empty one for "".</summary>
        private void open(string code)
        {
            trackingCode = code;
            // An empty code matches no row, which gives an empty new note.
            lines = factorForm.read("select * from repositoryNote where storeCode=@storeCode and trackingCode=@p0", code);
            factor = textBox2.Text = "";
            textBox1.Text = historys.historyFull;
            if (lines.Rows.Count > 0)
            {
                DataRow first = lines.Rows[0];
                // A note's warehouse, date, description, invoice and number are read from its
                // first row, because a save writes the same values into every row.
                comboBox1.SelectedValue = first["repositoryCode"].ToString();
                textBox1.Text = first["history"].ToString();
                textBox2.Text = first["info"].ToString();
                factor = first["factorTrackingCode"].ToString();
                noteCode = Convert.ToInt32(first["noteCode"]);
            }
            dataGridView1.DataSource = lines;
            // The lines of an invoice's note stay as the invoice has them.
            button2.Enabled = button3.Enabled = factor == "";
            // Delete is offered only for a note that has been carried out, with status '1'.
            button5.Visible = lines.Rows.Count > 0 && lines.Rows[0]["status"].ToString() == "1";
            // Taking over a waiting purchase receipt is offered only on a new receipt.
            button7.Visible = type == "receipt" && code == "";
        }

        /// <summary>Goods picker.</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The code is cleared first, so a cancelled picker leaves the goods box unchanged.
            accountingMenuList.code = "";
            // The current goods text goes to the picker as its starting search.
            LastestValueToCommodityMenu.LastestValue = textBox3.Text.Trim();
            using (Form picker = new menu.commodityMenu())
                picker.ShowDialog(this);
            if (accountingMenuList.code != "")
                textBox3.Text = accountingMenuList.code;
        }

        /// <summary>Adds the goods with its counts as a line.</summary>
        private void button2_Click(object sender, EventArgs e)
        {
            int code;
            double counts;
            // Only active goods are found, and a code that doesn't parse is looked up as -1.
            DataTable goods = factorForm.read("select name from commodity where storeCode=@storeCode and status=1 and code=@p0", int.TryParse(textBox3.Text.Trim(), out code) ? code : -1);
            // The count must parse and be greater than zero.
            if (goods.Rows.Count == 0 || !double.TryParse(textBox4.Text.Trim(), out counts) || counts <= 0)
            {
                message(".کالا یا تعداد معتبر نیست");
                return;
            }
            DataRow line = lines.NewRow();
            line["commodityCode"] = code;
            line["commodity"] = goods.Rows[0]["name"];
            line["counts"] = counts;
            // A line added by hand starts at fee 0 and total 0.
            line["fee"] = 0;
            line["totalPrice"] = 0;
            lines.Rows.Add(line);
            textBox3.Text = textBox4.Text = "";
            textBox3.Select();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
                lines.Rows.Remove(((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row);
        }

        /// <summary>An issue note may not take more than the warehouse holds, counting back what
        /// it took already, unless negative sales are allowed.</summary>
        private bool allowed(string repository)
        {
            // Receipts are never checked, because they only add stock.
            if (type == "receipt" || setting.possibilityOfNegativeSales)
                return true;
            // Lines are grouped by goods, so several lines of the same goods are checked against
            // their combined count.
            foreach (var goods in lines.Rows.Cast<DataRow>().GroupBy(line => Convert.ToInt32(line["commodityCode"])))
            {
                // The note's own earlier movements are negative, so subtracting them adds back
                // what it took. For example, a remaining stock of 10 where the note already took 4
                // gives 10 - (-4) = 14 available.
                double available = data.checkingCommodityRemaining(store.storeCode, repository, goods.Key.ToString(), "") - Convert.ToDouble(factorForm.read(
                    "select coalesce(sum(counts),0) from costOfCommodity where storeCode=@storeCode and trackingCode=@p0 and Commodity=@p1 and repository=@p2", trackingCode, goods.Key, repository).Rows[0][0]);
                if (goods.Sum(line => Convert.ToDouble(line["counts"])) > available)
                {
                    message(string.Format(".موجودی کالای {0} کافی نیست. موجودی: {1:#,0.##}", goods.First()["commodity"], available));
                    return false;
                }
            }
            return true;
        }

        /// <summary>Writes the note and carries it out.</summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // A note needs a warehouse and at least one line.
            if (comboBox1.SelectedIndex < 0 || lines.Rows.Count == 0)
            {
                message(".لطفاً انبار و کالاها را وارد کنید");
                return;
            }
            if (!factorForm.validDate(textBox1.Text))
            {
                message(".تاریخ در سال مالی جاری نیست");
                return;
            }
            string repository = comboBox1.SelectedValue.ToString();
            // The stock check runs before anything is written, so a failed check leaves the stored
            // note unchanged.
            if (!allowed(repository))
                return;
            // A new note gets its trackingCode and number only when it is first saved.
            if (trackingCode == "")
            {
                trackingCode = new historys().trackingCode(userAccount.userId);
                noteCode = next(type);
            }
            // All the note's rows are deleted and written again from the grid. carry then takes
            // back the old movements and moves the new rows.
            factorForm.execute("delete from repositoryNote where storeCode=@storeCode and trackingCode=@p0", trackingCode);
            foreach (DataRow line in lines.Rows)
                write(type, noteCode, trackingCode, factor, repository, textBox1.Text, textBox2.Text.Trim(), Convert.ToInt32(line["commodityCode"]), line["commodity"].ToString(), Convert.ToDouble(line["counts"]), Convert.ToDouble(line["fee"]));
            carry(trackingCode);
            MessageBox.Show(this, string.Format(".{0} شماره {1} با موفقیت ثبت شد", Text, noteCode), "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (fromList)
                Close();
            else
                open("");
        }

        /// <summary>Takes back the note's stock; a note of an invoice goes back to waiting, one
        /// written by hand is deleted.</summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, ".آیا از حذف این سند انبار اطمینان دارید؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            commodityStock.remove(trackingCode);
            // A note written by hand is deleted. An invoice's note keeps its rows at status '0',
            // so it can be opened and carried out again.
            factorForm.execute(factor == "" ? "delete from repositoryNote where storeCode=@storeCode and trackingCode=@p0" : "update repositoryNote set status='0' where storeCode=@storeCode and trackingCode=@p0", trackingCode);
            MessageBox.Show(this, ".سند انبار با موفقیت حذف شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Takes over the pending receipt of a purchase.</summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // The list shows only receipts with status '0'. picked stays "" when nothing is
            // chosen.
            using (noteList list = new noteList("رسید های خرید در انتظار", "receipt", "0"))
            {
                list.ShowDialog(this);
                if (list.picked != "")
                    open(list.picked);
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

        /// <summary>
        /// The grid columns are bound by DataPropertyName, and AutoGenerateColumns is off, so only
        /// these five columns of lines are shown. Every column except the goods code is shown with
        /// number formatting.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label { AutoSize = true, Location = new Point(640, 14), Text = "انبار:" };
            comboBox1 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(480, 11), Size = new Size(150, 21), TabIndex = 0 };
            label2 = new Label { AutoSize = true, Location = new Point(435, 14), Text = "تاریخ:" };
            textBox1 = new TextBox { MaxLength = 10, Location = new Point(340, 11), Size = new Size(85, 21), TabIndex = 1 };
            button7 = new Button { Location = new Point(10, 10), Size = new Size(170, 23), TabIndex = 2, Text = "رسید های خرید در انتظار" };
            label3 = new Label { AutoSize = true, Location = new Point(640, 43), Text = "شرح:" };
            textBox2 = new TextBox { RightToLeft = RightToLeft.Yes, Location = new Point(10, 40), Size = new Size(620, 21), TabIndex = 3 };
            label4 = new Label { AutoSize = true, Location = new Point(640, 72), Text = "کالا:" };
            textBox3 = new TextBox { Location = new Point(550, 69), Size = new Size(80, 21), TabIndex = 4 };
            button1 = new Button { Location = new Point(515, 68), Size = new Size(30, 23), TabIndex = 5, Text = "..." };
            label5 = new Label { AutoSize = true, Location = new Point(470, 72), Text = "تعداد:" };
            textBox4 = new TextBox { Location = new Point(390, 69), Size = new Size(70, 21), TabIndex = 6 };
            button2 = new Button { Location = new Point(270, 68), Size = new Size(110, 23), TabIndex = 7, Text = "درج سطر" };
            button3 = new Button { Location = new Point(150, 68), Size = new Size(110, 23), TabIndex = 8, Text = "حذف سطر" };
            dataGridView1 = new DataGridView();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.Location = new Point(10, 100);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RightToLeft = RightToLeft.Yes;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(670, 300);
            dataGridView1.TabIndex = 9;
            foreach (string[] column in new[] { new[] { "commodityCode", "کد کالا" }, new[] { "commodity", "نام کالا" }, new[] { "counts", "تعداد" }, new[] { "fee", "فی" }, new[] { "totalPrice", "مبلغ" } })
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = column[0], DataPropertyName = column[0], HeaderText = column[1], DefaultCellStyle = { Format = column[0] == "commodityCode" ? "" : "#,0.##" } });
            dataGridView1.Columns["commodity"].Width = 220;
            button4 = new Button { Location = new Point(560, 410), Size = new Size(120, 25), TabIndex = 10, Text = "ثبت" };
            button5 = new Button { Location = new Point(430, 410), Size = new Size(120, 25), TabIndex = 11, Text = "حذف" };
            button6 = new Button { Location = new Point(300, 410), Size = new Size(120, 25), TabIndex = 12, Text = "انصراف/خروج" };
            button1.Click += button1_Click;
            button2.Click += button2_Click;
            button3.Click += button3_Click;
            button4.Click += button4_Click;
            button5.Click += button5_Click;
            button6.Click += button6_Click;
            button7.Click += button7_Click;
            Controls.AddRange(new Control[] { label1, comboBox1, label2, textBox1, button7, label3, textBox2, label4, textBox3, button1, label5, textBox4, button2, button3, dataGridView1, button4, button5, button6 });
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(690, 445);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "repositoryNote";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Load += repositoryNote_Load;
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
