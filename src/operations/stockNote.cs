/*
 * Implements a goods note form that builds a list of goods lines and writes them to stockNotes
 * under one trackingCode and a noteCode numbered separately for each type. When the form opens it
 * fills the warehouse lists, reads any saved note through load and binds the lines table to the
 * grid. Goods codes are entered by hand or through the goods picker, resolved by goods and merged
 * into lines by button2. button4 checks the warehouses, the date and the stock, takes back an
 * edited note, then moves stock line by line and, for scrapped goods, registers the accounting
 * document. button5 removes a saved note after a confirmation and the same lock check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using accounting.accountings;
using accounting.treasury;

namespace accounting.operations
{
    /// <summary>
    /// The goods note that the transfer between warehouses, the scrapped goods and the stock count
    /// share, given its caption and type by the protected constructor: a warehouse (for a transfer
    /// also the one the goods go to), a date, a description and lines of goods with counts, kept in
    /// stockNotes. A transfer moves the goods out of one warehouse and into the other at their
    /// average cost; scrapped goods leave stock and post Dr discardedCommodity Cr inventory; both
    /// are refused past stock. A count keeps the counted figures against the book stock until
    /// ConfirmWarehouseHandling confirms it. Set trackingCode before Show to open a saved note:
    /// saving it again takes back its stock and document and writes them anew under the same
    /// document number, deleting takes them back; both are refused when its document is confirmed,
    /// the period is closed or the count is confirmed. Production (production/productionCommodity)
    /// builds on its goods lines through load, save (button4) and delete (button5).
    /// </summary>
    public class stockNote : Form
    {
        /// <summary>Edit mode: the trackingCode of the saved note to open.</summary>
        public string trackingCode = "";

        /// <summary>
        /// The code tests for the values "transfer", "discarded" and "handling", and every saved
        /// row stores this value, so noteCode counts separately for each type.
        /// </summary>
        protected readonly string type;
        /// <summary>
        /// Rows are added positionally in button2 as commodityCode, commodity, counts and
        /// remaining, so this relies on the column order of load's select; the other columns stay
        /// null until they are saved.
        /// </summary>
        protected DataTable lines;
        /// <summary>
        /// The number the user sees for the note; load reuses it when editing so a resaved note
        /// keeps its number.
        /// </summary>
        private int noteCode;
        protected Label label1, label2, label3, label4, label5, label6;
        protected ComboBox comboBox1, comboBox2;
        protected TextBox textBox1, textBox2, textBox3, textBox4, textBox5;
        protected Button button1, button2, button3, button4, button5, button6;
        protected DataGridView dataGridView1;
        private IContainer components = null;

        /// <summary>
        /// Callers go through subclasses, which give the caption, the type and optionally the
        /// caption of the description box.
        /// </summary>
        protected stockNote(string text, string type, string infoCaption = "شرح:")
        {
            InitializeComponent();
            Name = GetType().Name;
            Text = text;
            this.type = type;
            label4.Text = infoCaption;
            // This reads the transfer property, so type must already be assigned on the line
            // above.
            label2.Visible = comboBox2.Visible = transfer;
            label1.Text = transfer ? "از انبار:" : "انبار:";
        }

        private bool transfer
        {
            get { return type == "transfer"; }
        }

        protected void message(string text)
        {
            MessageBox.Show(this, ".لطفاً دقت کنید! " + text, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void stockNote_Load(object sender, EventArgs e)
        {
            // An empty setting keeps the Azure colour set in InitializeComponent.
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            // Each box gets the result of its own read; if both were bound to one source, choosing
            // a warehouse in one box would move the other.
            foreach (ComboBox box in new[] { comboBox1, comboBox2 })
            {
                box.DataSource = treasuryData.read("select code,title from repository where storeCode=@storeCode and status=1 order by code");
                box.DisplayMember = "title";
                box.ValueMember = "code";
            }
            // This is the default date for a new note; load overwrites it when a saved note is
            // opened.
            textBox3.Text = historys.historyFull;
            // load must run before binding so the grid gets the table; an empty result still
            // carries the columns that button2 adds rows to.
            load();
            dataGridView1.DataSource = lines;
            // The array holds pairs of column name and caption: IndexOf finds the name and at+1 is
            // its caption, so "counts" at 4 takes the caption at 5. Columns that are not listed,
            // such as repositoryCode or noteCode, are hidden.
            string[] headers = { "commodityCode", "کد کالا", "commodity", "نام کالا", "counts", type == "handling" ? "تعداد شمارش شده" : "تعداد", "remaining", "موجودی" };
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                int at = Array.IndexOf(headers, column.Name);
                column.Visible = at >= 0;
                if (at >= 0)
                    column.HeaderText = headers[at + 1];
            }
        }

        /// <summary>Reads the saved note of trackingCode (none for a new one) into the form; lines
        /// has the columns commodityCode, commodity, counts and remaining.</summary>
        protected virtual void load()
        {
            // Every saved row repeats the header fields, so the warehouses, date, description and
            // number are taken from the first row.
            lines = treasuryData.read("select commodityCode,commodity,counts,remaining,repositoryCode,toRepositoryCode,history,info,noteCode from stockNotes where storeCode=@storeCode and trackingCode=@p0 order by id", trackingCode);
            if (lines.Rows.Count > 0)
            {
                DataRow first = lines.Rows[0];
                comboBox1.SelectedValue = first["repositoryCode"].ToString();
                comboBox2.SelectedValue = first["toRepositoryCode"].ToString();
                textBox3.Text = first["history"].ToString();
                textBox4.Text = first["info"].ToString();
                noteCode = Convert.ToInt32(first["noteCode"]);
                // A visible delete button also marks edit mode, which button4 checks after saving.
                button5.Visible = true;
            }
        }

        /// <summary>Makes the goods of that code the one being entered.</summary>
        private void goods(string code)
        {
            int value;
            // Text that is not a number is queried as -1 instead of throwing.
            DataTable found = treasuryData.read("select code,name from commodity where storeCode=@storeCode and status=1 and code=@p0", int.TryParse(code, out value) ? value : -1);
            if (found.Rows.Count == 0)
            {
                message("کالایی با این کد یافت نشد");
                return;
            }
            textBox1.Text = found.Rows[0]["code"].ToString();
            textBox2.Text = found.Rows[0]["name"].ToString();
            // This proposes a count of 1 and puts focus on the count box so Enter-driven entry can
            // go on.
            textBox5.Text = "1";
            textBox5.Select();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && textBox1.Text.Trim() != "")
                goods(textBox1.Text.Trim());
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both shared values are cleared before the picker opens, so a code left from an
            // earlier pick is not taken as a choice; if the code is still empty afterwards,
            // nothing is done.
            accountingMenuList.code = "";
            LastestValueToCommodityMenu.LastestValue = "";
            using (Form picker = new menu.commodityMenu())
                picker.ShowDialog(this);
            if (accountingMenuList.code != "")
                goods(accountingMenuList.code);
        }

        /// <summary>Adds the goods being entered; a goods already in the note takes the counts.</summary>
        private void button2_Click(object sender, EventArgs e)
        {
            double counts;
            // An empty name means goods() never accepted a code; the count must parse and be above
            // zero.
            if (textBox2.Text == "" || !double.TryParse(textBox5.Text.Trim(), out counts) || counts <= 0)
            {
                message("کالا یا تعداد آن معتبر نیست");
                return;
            }
            int code = Convert.ToInt32(textBox1.Text);
            // Repeated goods are merged: entering 3 and then 2 of the same code leaves one row
            // with 5. remaining is filled only when the row is first created, from the warehouse
            // selected at that moment.
            DataRow line = lines.Select("commodityCode=" + code).FirstOrDefault();
            if (line == null)
            {
                line = lines.Rows.Add(code, textBox2.Text, 0, data.checkingCommodityRemaining(store.storeCode, Convert.ToString(comboBox1.SelectedValue), code.ToString(), ""));
            }
            line["counts"] = Convert.ToDouble(line["counts"]) + counts;
            textBox1.Text = textBox2.Text = textBox5.Text = "";
            textBox1.Select();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
                lines.Rows.Remove(((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row);
        }

        /// <summary>True, after the program's message, when the saved note may not change.</summary>
        private bool locked()
        {
            // Rows are written with status '0', so a row with '1' means the count was confirmed
            // later.
            if (treasuryData.read("select id from stockNotes where storeCode=@storeCode and trackingCode=@p0 and status='1'", trackingCode).Rows.Count > 0)
            {
                message("این شمارش تایید شده است و ویرایش یا حذف آن ممکن نیست");
                return true;
            }
            // After that, the lock decision for the note's document and period is left to
            // treasuryData.locked.
            return treasuryData.locked(this, accountingDocument.documentCodeOf(trackingCode));
        }

        /// <summary>Saves the note: its goods move (a transfer, scrap) or its counts wait for
        /// confirmation (a count).</summary>
        protected virtual void button4_Click(object sender, EventArgs e)
        {
            string from = Convert.ToString(comboBox1.SelectedValue), to = transfer ? Convert.ToString(comboBox2.SelectedValue) : "", history = textBox3.Text.Trim();
            // to is empty unless this is a transfer, and a transfer into the same warehouse is
            // refused.
            if (from == "" || lines.Rows.Count == 0 || (transfer && (to == "" || to == from)))
            {
                message("انبار و کالاهای حواله را کامل و درست وارد کنید");
                return;
            }
            if (!treasuryData.inYear(history))
            {
                message("تاریخ در سال مالی جاری نیست");
                return;
            }
            // A count never moves stock, so it skips the availability check.
            foreach (DataRow line in type == "handling" ? new DataRow[0] : lines.Select())
            {
                // Stock in the source warehouse is adjusted by the counts already recorded in
                // costOfCommodity under this note's trackingCode, so an edited note is checked
                // with its own earlier movement taken into account.
                double available = data.checkingCommodityRemaining(store.storeCode, from, line["commodityCode"].ToString(), "") -
                    Convert.ToDouble(treasuryData.read("select coalesce(sum(counts),0) from costOfCommodity where storeCode=@storeCode and trackingCode=@p0 and repository=@p1 and Commodity=@p2", trackingCode, from, line["commodityCode"]).Rows[0][0]);
                if (Convert.ToDouble(line["counts"]) > available)
                {
                    message(string.Format("موجودی کالای {0} کافی نیست. موجودی: {1:#,0.##}", line["commodity"], available));
                    return;
                }
            }
            // It stays 0 for a new note; an edited note passes its existing document code so the
            // document is rewritten under the same number.
            int documentCode = 0;
            if (trackingCode == "")
            {
                trackingCode = new historys().trackingCode(userAccount.userId);
                // This is the next number for this type: if the last scrapped note was 7, the new
                // one is 8.
                noteCode = Convert.ToInt32(treasuryData.read("select coalesce(max(noteCode),0)+1 from stockNotes where storeCode=@storeCode and type=@p0", type).Rows[0][0]);
            }
            else if (locked())
                return;
            else
            {
                documentCode = accountingDocument.documentCodeOf(trackingCode);
                // All checks run before this call, so a refused save leaves the old note in place;
                // taking it back first stops its movements from being counted twice.
                factorForm.takeBack(trackingCode, "stockNotes");
            }
            long value = 0;
            foreach (DataRow line in lines.Rows)
            {
                int code = Convert.ToInt32(line["commodityCode"]);
                double counts = Convert.ToDouble(line["counts"]), fee = 0;
                string sortTimeStream = commodityStock.sortTimeStream(history);
                if (type == "handling")
                    line["remaining"] = data.checkingCommodityRemaining(store.storeCode, from, code.ToString(), sortTimeStream);
                else
                    fee = commodityStock.move(from, code, -counts, 0, trackingCode, history, sortTimeStream, type);
                if (transfer)
                    commodityStock.move(to, code, counts, fee, trackingCode, history, sortTimeStream, type);
                // Each line is rounded on its own with Math.Round's default to-even rule, so a fee
                // of 12.5 for 3 goods gives 37.5, which rounds to 38.
                value += (long)Math.Round(fee * counts);
                treasuryData.run("insert into stockNotes (storeCode,type,trackingCode,noteCode,history,sortTimeStream,repositoryCode,toRepositoryCode,commodityCode,commodity,counts,remaining,fee,status,info,userEntry,historyEntry) values (@storeCode,@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,'0',@p12,@userEntry,@historyEntry)",
                    type, trackingCode, noteCode, history, sortTimeStream, from, to, code, line["commodity"], counts, line["remaining"], fee, textBox4.Text.Trim());
            }
            // Only scrapped goods post a document; the debit and credit carry the same value, so
            // it balances.
            if (type == "discarded")
                accountingDocument.register(new List<accountingDocument.line> { accountingDocument.debit(accountingDocument.discardedCommodity, value), accountingDocument.credit(accountingDocument.inventory, value) },
                    history, Text + " شماره " + noteCode + " " + textBox4.Text.Trim(), trackingCode, "1", documentCode);
            MessageBox.Show(this, string.Format(".{0} شماره {1} با موفقیت ثبت شد", Text, noteCode), "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // In edit mode the form closes. Otherwise it clears for a new note but keeps the
            // warehouses and date, and resetting trackingCode makes the next save a new note.
            if (button5.Visible)
            {
                Close();
                return;
            }
            trackingCode = "";
            lines.Clear();
            textBox4.Text = "";
        }

        /// <summary>Deletes the saved note: its stock and document are taken back.</summary>
        protected virtual void button5_Click(object sender, EventArgs e)
        {
            // The question is asked before locked, which shows its own message when it refuses.
            if (MessageBox.Show(this, ".آیا از حذف این حواله اطمینان دارید؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes || locked())
                return;
            // Unlike saving, deleting does no stock check.
            factorForm.takeBack(trackingCode, "stockNotes");
            MessageBox.Show(this, ".حذف با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }

        private void button6_Click(object sender, EventArgs e)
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

        /// <summary>
        /// All controls are built in code; label1 and label4 get their text in the constructor.
        /// Because button4_Click and button5_Click are virtual, the handlers wired here run a
        /// subclass's overrides.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label { AutoSize = true, Location = new Point(640, 14) };
            comboBox1 = new ComboBox { Location = new Point(490, 11), Size = new Size(140, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            label2 = new Label { AutoSize = true, Location = new Point(430, 14), Text = "به انبار:" };
            comboBox2 = new ComboBox { Location = new Point(280, 11), Size = new Size(140, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            label3 = new Label { AutoSize = true, Location = new Point(220, 14), Text = "تاریخ:" };
            textBox3 = new TextBox { Location = new Point(110, 11), Size = new Size(100, 21), MaxLength = 10 };
            label4 = new Label { AutoSize = true, Location = new Point(640, 43) };
            textBox4 = new TextBox { Location = new Point(110, 40), Size = new Size(520, 21), MaxLength = 250 };
            label5 = new Label { AutoSize = true, Location = new Point(640, 72), Text = "کالا:" };
            textBox1 = new TextBox { Location = new Point(560, 69), Size = new Size(70, 21) };
            button1 = new Button { Location = new Point(525, 68), Size = new Size(30, 23), Text = "...", UseVisualStyleBackColor = true };
            textBox2 = new TextBox { Location = new Point(330, 69), Size = new Size(190, 21), ReadOnly = true };
            label6 = new Label { AutoSize = true, Location = new Point(290, 72), Text = "تعداد:" };
            textBox5 = new TextBox { Location = new Point(220, 69), Size = new Size(60, 21) };
            button2 = new Button { Location = new Point(110, 68), Size = new Size(100, 23), Text = "درج سطر", UseVisualStyleBackColor = true };
            button3 = new Button { Location = new Point(10, 68), Size = new Size(95, 23), Text = "حذف سطر", UseVisualStyleBackColor = true };
            dataGridView1 = new DataGridView { Location = new Point(10, 98), Size = new Size(680, 260), AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true, BackgroundColor = Color.White, SelectionMode = DataGridViewSelectionMode.FullRowSelect, Name = "dataGridView1" };
            button4 = new Button { Location = new Point(570, 366), Size = new Size(120, 25), Text = "ثبت", UseVisualStyleBackColor = true };
            button5 = new Button { Location = new Point(440, 366), Size = new Size(120, 25), Text = "حذف", UseVisualStyleBackColor = true, Visible = false };
            button6 = new Button { Location = new Point(310, 366), Size = new Size(120, 25), Text = "انصراف/خروج", UseVisualStyleBackColor = true };
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            textBox1.KeyDown += textBox1_KeyDown;
            button1.Click += button1_Click;
            button2.Click += button2_Click;
            button3.Click += button3_Click;
            button4.Click += button4_Click;
            button5.Click += button5_Click;
            button6.Click += button6_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(700, 400);
            Controls.AddRange(new Control[] { label1, comboBox1, label2, comboBox2, label3, textBox3, label4, textBox4, label5, textBox1, button1, textBox2, label6, textBox5, button2, button3, dataGridView1, button4, button5, button6 });
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Load += stockNote_Load;
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
