/*
 * Records one receipt from, or payment to, an account party across cash, POS, cheques and bank
 * transfers, and can reopen a saved one to rewrite or delete it. Load fills the lookups and, when
 * editTrackingCode is set, fills the form from the header and …Recent tables. Editing amounts
 * keeps the grand total current. Saving first checks every input and builds the cheque rows, the
 * transfer rows and the document lines in one pass. Only if nothing fails does it take back any
 * edited operation, register the document and insert the rows. The table names and debit/credit
 * direction are fixed once per instance by the peyment flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using accounting.accountings;
using accounting.treasury;

namespace accounting.operations.received
{
    /// <summary>
    /// A receipt from an account party, split over cash (a cash box), POS, received cheques (kept
    /// in that cash box, status "0") and bank transfers, all saved under one trackingCode: the
    /// header in receivedFromAccountSide, the cheques in receivedCheckFromAccountSide, the
    /// transfers in bankTransferReceiptFromAccountSide, their copies in the …Recent tables, and
    /// one document (Dr cash / bank / checksReceivable, Cr receivable). peyment is the same screen
    /// for a payment (the store's own cheques from its cheque books, no POS): its tables start
    /// with "peyment" and its document is Dr payable, Cr cash / checksPayable / bank.
    /// A list sets editTrackingCode before Show to open a saved one; saving it writes it again
    /// under the same document number, deleting takes it all back. A caller may fill the party
    /// (textBox1 code, textBox2 name) and the cash amount (textBox7) before Show.
    /// </summary>
    public class received : Form
    {
        /// <summary>
        /// Empty for a new entry; when set before Show, Load fills the form from that saved
        /// operation, and saving or deleting works on it.
        /// </summary>
        public string editTrackingCode = "";
        public TextBox textBox1, textBox2, textBox7;
        /// <summary>
        /// Set only in the constructor; it picks the table names, the side of each money line and
        /// whether POS is shown.
        /// </summary>
        private readonly bool peyment;
        /// <summary>
        /// kind is the word used in captions and messages; header, checks and transfers are base
        /// table names, and "Recent" is appended for the copy tables.
        /// </summary>
        private readonly string kind, header, checks, transfers;
        protected GroupBox groupBox1, groupBox2;
        protected Label label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11;
        protected TextBox textBox3, textBox4, textBox5, textBox6, textBox8, textBox9;
        protected ComboBox comboBox1;
        protected DataGridView dataGridView1, dataGridView2;
        protected DataGridViewComboBoxColumn accountColumn;
        protected Button button1, button2, button3, button4, button5;
        private IContainer components = null;

        public received() : this(false)
        {
        }

        /// <summary>
        /// Protected so a subclass can pass true and get the payment form; the public constructor
        /// passes false.
        /// </summary>
        protected received(bool peyment)
        {
            this.peyment = peyment;
            kind = peyment ? "پرداخت" : "دریافت";
            header = peyment ? "peymentFromAccountSide" : "receivedFromAccountSide";
            checks = peyment ? "peymentCheckFromAccountSide" : "receivedCheckFromAccountSide";
            transfers = peyment ? "peymentBankTransferReceiptFromAccountSide" : "bankTransferReceiptFromAccountSide";
            // Must run before the lines below, which reach into controls and grid columns it
            // creates.
            InitializeComponent();
            // Uses the runtime type, so a subclass instance is named after the subclass.
            Name = GetType().Name;
            Text = "ثبت " + kind;
            groupBox1.Text = "مشخصات " + kind;
            button3.Text = "ثبت " + kind;
            // A payment has no POS part, so its label, combo and amount box are hidden.
            label6.Visible = label7.Visible = comboBox1.Visible = textBox8.Visible = !peyment;
            dataGridView1.Columns["bankName"].HeaderText = peyment ? "حساب بانکی" : "بانک";
            // On a payment the bank cell is filled from the cheque book in
            // dataGridView_CellEndEdit, so it is not typed.
            dataGridView1.Columns["bankName"].ReadOnly = peyment;
        }

        private void received_Load(object sender, EventArgs e)
        {
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            textBox3.Text = historys.historyFull;
            // Active POS devices of the store, shown by title with code as the value.
            comboBox1.DataSource = treasuryData.read("select code,titlePOS from declarePOS where storeCode=@storeCode and status=1 order by code");
            comboBox1.DisplayMember = "titlePOS";
            comboBox1.ValueMember = "code";
            // No device starts selected; saving treats index -1 as "no POS" and refuses a POS
            // amount without one.
            comboBox1.SelectedIndex = -1;
            // Must be bound before saved transfer rows are added below, so their stored code
            // matches a ValueMember item.
            accountColumn.DataSource = treasuryData.read("select code,titleAccountBankNumber from declareBankAccount where storeCode=@storeCode and status=1 order by code");
            // A new entry stops here with empty fields.
            if (editTrackingCode == "")
                return;
            DataTable saved = treasuryData.read("select h.accountSide,a.fullName,h.history,h.info,h.cashCode,c.titleCash,h.cashAmount,h.posCode,h.posAmount from " + header + " h left join accountSide a on a.id=h.accountSide left join cash c on c.code=h.cashCode and c.storeCode=h.storeCode where h.storeCode=@storeCode and h.trackingCode=@p0", editTrackingCode);
            if (saved.Rows.Count == 0)
                return;
            // The order of these boxes must match the first seven columns of the select above:
            // party code, name, date, description, cash box code, title, cash amount.
            TextBox[] boxes = { textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7 };
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = saved.Rows[0][i].ToString();
            comboBox1.SelectedValue = saved.Rows[0]["posCode"].ToString();
            textBox8.Text = saved.Rows[0]["posAmount"].ToString();
            // ItemArray is added by position, so the select's column order must stay checkCode,
            // bankName, dueDate, amount, info like the grid.
            foreach (DataRow row in treasuryData.read("select checkCode,bankName,dueDate,amount,info from " + checks + "Recent where storeCode=@storeCode and trackingCode=@p0 order by id", editTrackingCode).Rows)
                dataGridView1.Rows.Add(row.ItemArray);
            // Same positional rule: detailCode, amount, info match the account combo column,
            // amount and info.
            foreach (DataRow row in treasuryData.read("select detailCode,amount,info from " + transfers + "Recent where storeCode=@storeCode and trackingCode=@p0 order by id", editTrackingCode).Rows)
                dataGridView2.Rows.Add(row.ItemArray);
            // Switches the form to edit mode: the save button relabels and delete becomes
            // available.
            button3.Text = "ویرایش " + kind;
            button4.Visible = true;
            total();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Picks from the payable heading on a payment and the receivable heading on a receipt,
            // filling code and name.
            treasuryData.pick(peyment ? accountingDocument.payable : accountingDocument.receivable, textBox1, textBox2);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            treasuryData.pick(accountingDocument.cash, textBox5, textBox6);
        }

        private void amount_TextChanged(object sender, EventArgs e)
        {
            // Reformats the typed amount, then totals again.
            simicalon.space((TextBox)sender);
            total();
        }

        /// <summary>
        /// Adds cash, POS and every row's amount in both grids and shows the sum in textBox9. If
        /// cash reads as 1000, POS as 500 and one cheque as 2000, it returns 3500 and shows "3,500"
        /// with the current culture's separators.
        /// </summary>
        private long total()
        {
            long sum = treasuryData.amount(textBox7.Text) + treasuryData.amount(textBox8.Text);
            // Both grids have a column named "amount", so one loop serves both.
            foreach (DataGridView grid in new[] { dataGridView1, dataGridView2 })
                foreach (DataGridViewRow row in grid.Rows)
                    sum += treasuryData.amount(row.Cells["amount"].Value);
            textBox9.Text = string.Format("{0:N0}", sum);
            return sum;
        }

        /// <summary>The cheque book that holds a cheque number of the store: its bank account's
        /// code and title, or null.</summary>
        private DataRow book(string checkCode)
        {
            // A cheque number that does not parse is looked up as 0.
            long.TryParse(checkCode, out long number);
            // Finds an active cheque book of the store whose serial range covers the number;
            // column 0 is the bank account code, column 1 its title.
            DataTable books = treasuryData.read("select d.bankAccountCode,b.titleAccountBankNumber from declareCheck d left join declareBankAccount b on b.code=d.bankAccountCode and b.storeCode=d.storeCode where d.storeCode=@storeCode and d.status=1 and d.fromSerial<=@p0 and d.toSerial>=@p0", number);
            return books.Rows.Count > 0 ? books.Rows[0] : null;
        }

        /// <summary>The bank account of a transfer row: its code and title, or null. Mono's grid
        /// leaves the title shown in the cell rather than the code.</summary>
        private DataRow bankAccount(object cell)
        {
            // Matches either the account code or its title, so the cell's value works in either
            // form.
            DataTable accounts = treasuryData.read("select code,titleAccountBankNumber from declareBankAccount where storeCode=@storeCode and (code=@p0 or titleAccountBankNumber=@p0)", Convert.ToString(cell));
            return accounts.Rows.Count > 0 ? accounts.Rows[0] : null;
        }

        /// <summary>Totals again; on a payment shows the balance of the bank account that the
        /// edited row takes money from, before and after its cheques yet to be cleared.</summary>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs on both grids, for receipts and payments alike; the balance part below is for
            // payments only.
            total();
            if (!peyment)
                return;
            DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
            // The cheque grid finds the account through the cheque book; the transfer grid uses
            // its chosen account.
            DataRow found = sender == dataGridView1 ? book(Convert.ToString(row.Cells["checkCode"].Value)) : bankAccount(row.Cells["detailCode"].Value);
            if (sender == dataGridView1)
                row.Cells["bankName"].Value = found == null ? "" : found[1];
            if (found == null)
                return;
            string account = found[0].ToString();
            // Sums only lines with floatStatus '1' for this account. Bank lines (debit minus
            // credit) and checksPayable lines (credit minus debit) are both written with "1" on
            // saving.
            DataRow balance = treasuryData.read("select coalesce(sum(case when headingCode=@p1 then debtor-creditor else 0 end),0),coalesce(sum(case when headingCode=@p2 then creditor-debtor else 0 end),0) from detailDocumentAccounting where storeCode=@storeCode and floatStatus='1' and detailCode=@p0", account, accountingDocument.bank, accountingDocument.checksPayable).Rows[0];
            long left = Convert.ToInt64(balance[0]);
            remaining.remainingBankTransfer = left.ToString();
            // If the bank sum is 10,000,000 and the pending payable cheques sum to 4,000,000, the
            // two values are 10,000,000 and 6,000,000.
            remaining.remainingBankChack = (left - Convert.ToInt64(balance[1])).ToString();
            label10.Text = string.Format("مانده حساب: {0:N0}   مانده پس از وصول چک های پرداختی: {1:N0}", left, left - Convert.ToInt64(balance[1]));
        }

        private accountingDocument.line money(string heading, long amount, string floatStatus, object code, object title, string info)
        {
            return peyment ? accountingDocument.credit(heading, amount, floatStatus, code.ToString(), title.ToString(), info) : accountingDocument.debit(heading, amount, floatStatus, code.ToString(), title.ToString(), info);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            string history = textBox3.Text.Trim(), message = null;
            // sum comes from total(), so it also refreshes the shown total and counts every grid
            // row.
            long cash = treasuryData.amount(textBox7.Text), pos = treasuryData.amount(textBox8.Text), sum = total();
            List<accountingDocument.line> lines = new List<accountingDocument.line>();
            List<object[]> cheques = new List<object[]>(), moves = new List<object[]>();
            if (textBox1.Text == "")
                message = "طرف حساب انتخاب نشده است";
            else if (!treasuryData.inYear(history))
                message = "تاریخ در سال مالی جاری نیست";
            else if (sum <= 0)
                message = "مبلغی وارد نشده است";
            else if (cash > 0 && textBox5.Text == "")
                message = "صندوق انتخاب نشده است";
            else if (pos > 0 && comboBox1.SelectedIndex < 0)
                message = "کارتخوان انتخاب نشده است";
            // Each money part adds its line only while no message has been set.
            if (message == null && cash > 0)
                lines.Add(money(accountingDocument.cash, cash, "3", textBox5.Text, textBox6.Text, "نقد"));
            if (message == null && pos > 0)
            {
                // The selected device's bank account code and title; POS money is booked to that
                // account.
                DataRow account = treasuryData.read("select p.bankAccountCode,b.titleAccountBankNumber from declarePOS p left join declareBankAccount b on b.code=p.bankAccountCode and b.storeCode=p.storeCode where p.storeCode=@storeCode and p.code=@p0", comboBox1.SelectedValue).Rows[0];
                lines.Add(money(accountingDocument.bank, pos, "1", account[0], account[1], "کارتخوان " + comboBox1.Text));
            }
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // These are read before the skip check; once a message exists, later rows are
                // passed over, so only the first problem is shown.
                string code = Convert.ToString(row.Cells["checkCode"].Value).Trim(), due = Convert.ToString(row.Cells["dueDate"].Value).Trim();
                long value = treasuryData.amount(row.Cells["amount"].Value);
                if (message != null || row.IsNewRow)
                    continue;
                // Only a payment needs the cheque book, for its bank account.
                DataRow found = peyment ? book(code) : null;
                if (code == "" || due == "" || value <= 0)
                    message = "اطلاعات چک ردیف " + (row.Index + 1) + " کامل نیست";
                else if (cheques.Exists(cheque => cheque[0].Equals(code)) || treasuryData.read("select checkCode from " + checks + " where storeCode=@storeCode and checkCode=@p0 and trackingCode<>@p1", code, editTrackingCode).Rows.Count > 0)
                    message = "چک شماره " + code + " قبلاً ثبت شده است";
                else if (peyment && found == null)
                    message = "چک شماره " + code + " در دسته چک های فروشگاه نیست";
                else if (!peyment && textBox5.Text == "")
                    message = "صندوق نگهداری چک ها انتخاب نشده است";
                if (message != null)
                    continue;
                // A payment cheque is placed on the book's bank account; a received cheque is
                // placed in the chosen cash box.
                object[] place = peyment ? found.ItemArray : new object[] { textBox5.Text, textBox6.Text };
                string bankName = peyment ? place[1].ToString() : Convert.ToString(row.Cells["bankName"].Value);
                cheques.Add(new object[] { code, value, history, bankName, due, place[0], place[1], Convert.ToString(row.Cells["info"].Value) });
                // Payment cheques go to checksPayable with floatStatus "1" so the balance query
                // counts them; received cheques go to checksReceivable with "3".
                lines.Add(money(peyment ? accountingDocument.checksPayable : accountingDocument.checksReceivable, value, peyment ? "1" : "3", place[0], place[1], "چک " + code + " سررسید " + due));
            }
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                long value = treasuryData.amount(row.Cells["amount"].Value);
                if (message != null || row.IsNewRow)
                    continue;
                // Looks the account up from the cell again rather than trusting the cell's raw
                // value.
                DataRow account = bankAccount(row.Cells["detailCode"].Value);
                if (account == null || value <= 0)
                {
                    message = "اطلاعات حواله ردیف " + (row.Index + 1) + " کامل نیست";
                    continue;
                }
                moves.Add(new object[] { value, history, account[0], account[1], Convert.ToString(row.Cells["info"].Value) });
                lines.Add(money(accountingDocument.bank, value, "1", account[0], account[1], "حواله " + row.Cells["info"].Value));
            }
            // All checks happen before anything is deleted or written, so a refused save leaves
            // the database unchanged.
            if (message != null)
            {
                MessageBox.Show(this, ".لطفاً دقت کنید! " + message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The party line carries the whole sum on the opposite side, added after all money
            // lines.
            lines.Add(peyment ? accountingDocument.debit(accountingDocument.payable, sum, "0", textBox1.Text, textBox2.Text) : accountingDocument.credit(accountingDocument.receivable, sum, "0", textBox1.Text, textBox2.Text));
            int documentCode = 0;
            string trackingCode = editTrackingCode;
            // When editing, the same document number is reused and the old records are removed
            // first; if that is refused, nothing is written.
            if (trackingCode != "")
            {
                documentCode = accountingDocument.documentCodeOf(trackingCode);
                if (!takeBack(documentCode))
                    return;
            }
            else
            {
                // A new entry gets a fresh tracking code from the current user, and documentCode
                // stays 0 for register.
                trackingCode = new historys().trackingCode(userAccount.userId);
            }
            documentCode = accountingDocument.register(lines, history, kind + " - " + textBox2.Text + " " + textBox4.Text.Trim(), trackingCode, "1", documentCode);
            // Positional parameters: @p0 trackingCode through @p9 description; with no POS an
            // empty code is stored.
            treasuryData.run("insert into " + header + " (storeCode,trackingCode,documentCode,accountSide,history,cashCode,cashAmount,posCode,posAmount,amount,info,userEntry,historyEntry) values (@storeCode,@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@userEntry,@historyEntry)",
                trackingCode, documentCode, textBox1.Text, history, textBox5.Text, cash, pos > 0 ? comboBox1.SelectedValue : "", pos, sum, textBox4.Text.Trim());
            // Every cheque is saved with status '0'; takeBack later refuses to remove cheques
            // whose status has moved on.
            foreach (object[] cheque in cheques)
                treasuryData.run("insert into " + checks + " (storeCode,trackingCode,documentCode,accountSide,checkCode,amount,history,statusCode,bankName,dueDate,detailCode,detailTitle,info,userEntry,historyEntry) values (@storeCode,@p8,@p9,@p10,@p0,@p1,@p2,'0',@p3,@p4,@p5,@p6,@p7,@userEntry,@historyEntry)",
                    cheque[0], cheque[1], cheque[2], cheque[3], cheque[4], cheque[5], cheque[6], cheque[7], trackingCode, documentCode, textBox1.Text);
            foreach (object[] move in moves)
                treasuryData.run("insert into " + transfers + " (storeCode,trackingCode,documentCode,accountSide,amount,history,detailCode,detailTitle,info,userEntry,historyEntry) values (@storeCode,@p5,@p6,@p7,@p0,@p1,@p2,@p3,@p4,@userEntry,@historyEntry)",
                    move[0], move[1], move[2], move[3], move[4], trackingCode, documentCode, textBox1.Text);
            // Fills the …Recent copy tables, which Load reads when the operation is reopened.
            if (peyment)
                copyPeymentCheckAndBankTransferToRecent.copy(trackingCode, documentCode.ToString());
            else
                copyReciveedCheckAndBankTransferToRecent.copy(trackingCode, documentCode.ToString());
            MessageBox.Show(this, ".ثبت " + kind + " با موفقیت انجام شد. شماره سند: " + documentCode, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // An edited operation closes after saving; a new one clears the form for the next
            // entry.
            if (editTrackingCode != "")
            {
                Close();
                return;
            }
            // The date and the cash box are kept, so consecutive entries reuse them.
            foreach (TextBox box in new[] { textBox1, textBox2, textBox4, textBox7, textBox8 })
                box.ResetText();
            comboBox1.SelectedIndex = -1;
            dataGridView1.Rows.Clear();
            dataGridView2.Rows.Clear();
            label10.ResetText();
            // Zeroes the shown total now that the fields are empty.
            total();
        }

        /// <summary>Takes back the saved operation being edited: its document, header, cheques
        /// and transfers with their copies. Refused when its document is confirmed, the
        /// treasury is closed or one of its cheques has taken a further step.</summary>
        private bool takeBack(int documentCode)
        {
            // Stops here, before any deletion, when the document may not be changed.
            if (treasuryData.locked(this, documentCode))
                return false;
            // Any cheque of this operation with a status other than '0' blocks removal of the
            // whole operation.
            if (treasuryData.read("select checkCode from " + checks + " where storeCode=@storeCode and trackingCode=@p0 and statusCode<>'0'", editTrackingCode).Rows.Count > 0)
            {
                MessageBox.Show(this, ".لطفاً دقت کنید! برای چک های این " + kind + " عملیات ثبت شده است، ابتدا وضعیت آنها را حذف کنید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // The document goes first, then every row of this tracking code in all five tables.
            accountingDocument.remove(documentCode);
            foreach (string table in new[] { header, checks, checks + "Recent", transfers, transfers + "Recent" })
                treasuryData.run("delete from " + table + " where storeCode=@storeCode and trackingCode=@p0", editTrackingCode);
            return true;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // takeBack runs only after the user answers Yes, because && short-circuits.
            if (DialogResult.Yes == MessageBox.Show(this, "آیا می خواهید این " + kind + " را حذف کنید؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) && takeBack(accountingDocument.documentCodeOf(editTrackingCode)))
            {
                MessageBox.Show(this, ".حذف " + kind + " با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base call disposes the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. Grid column names (checkCode, bankName, dueDate,
        /// amount, info, detailCode) are the keys the rest of the class reads, and removing a row
        /// re-totals.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox { Location = new Point(9, 2), Size = new Size(740, 75), RightToLeft = RightToLeft.Yes };
            groupBox2 = new GroupBox { Location = new Point(9, 80), Size = new Size(740, 75), RightToLeft = RightToLeft.Yes, Text = "نقد و کارتخوان" };
            label1 = new Label { AutoSize = true, Location = new Point(660, 20), Text = "طرف حساب:" };
            textBox1 = new TextBox { Location = new Point(560, 17), Size = new Size(90, 21), ReadOnly = true };
            button1 = new Button { Location = new Point(520, 16), Size = new Size(39, 23), Text = "...", UseVisualStyleBackColor = true };
            textBox2 = new TextBox { Location = new Point(250, 17), Size = new Size(270, 21), ReadOnly = true };
            label2 = new Label { AutoSize = true, Location = new Point(200, 20), Text = "تاریخ:" };
            textBox3 = new TextBox { Location = new Point(100, 17), Size = new Size(90, 21), MaxLength = 10 };
            label3 = new Label { AutoSize = true, Location = new Point(660, 47), Text = "شرح:" };
            textBox4 = new TextBox { Location = new Point(100, 44), Size = new Size(550, 21), MaxLength = 200 };
            label4 = new Label { AutoSize = true, Location = new Point(660, 20), Text = "صندوق:" };
            textBox5 = new TextBox { Location = new Point(560, 17), Size = new Size(90, 21), ReadOnly = true };
            button2 = new Button { Location = new Point(520, 16), Size = new Size(39, 23), Text = "...", UseVisualStyleBackColor = true };
            textBox6 = new TextBox { Location = new Point(330, 17), Size = new Size(190, 21), ReadOnly = true };
            label5 = new Label { AutoSize = true, Location = new Point(260, 20), Text = "مبلغ نقد:" };
            textBox7 = new TextBox { Location = new Point(100, 17), Size = new Size(150, 21) };
            label6 = new Label { AutoSize = true, Location = new Point(660, 47), Text = "کارتخوان:" };
            comboBox1 = new ComboBox { Location = new Point(330, 44), Size = new Size(320, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            label7 = new Label { AutoSize = true, Location = new Point(260, 47), Text = "مبلغ کارتخوان:" };
            textBox8 = new TextBox { Location = new Point(100, 44), Size = new Size(150, 21) };
            label8 = new Label { AutoSize = true, Location = new Point(700, 160), Text = "چک ها:" };
            dataGridView1 = new DataGridView { Location = new Point(9, 176), Size = new Size(740, 150), RightToLeft = RightToLeft.Yes, BackgroundColor = Color.White };
            label9 = new Label { AutoSize = true, Location = new Point(660, 330), Text = "حواله های بانکی:" };
            dataGridView2 = new DataGridView { Location = new Point(9, 346), Size = new Size(740, 110), RightToLeft = RightToLeft.Yes, BackgroundColor = Color.White };
            accountColumn = new DataGridViewComboBoxColumn { Name = "detailCode", HeaderText = "حساب بانکی", DisplayMember = "titleAccountBankNumber", ValueMember = "code", Width = 300 };
            label10 = new Label { AutoSize = true, Location = new Point(9, 465), RightToLeft = RightToLeft.Yes };
            label11 = new Label { AutoSize = true, Location = new Point(690, 465), Text = "جمع کل:" };
            textBox9 = new TextBox { Location = new Point(540, 462), Size = new Size(140, 21), ReadOnly = true };
            button3 = new Button { Location = new Point(270, 490), Size = new Size(254, 25), UseVisualStyleBackColor = true };
            button4 = new Button { Location = new Point(523, 490), Size = new Size(76, 25), Text = "حذف", UseVisualStyleBackColor = true, Visible = false };
            button5 = new Button { Location = new Point(170, 490), Size = new Size(101, 25), Text = "انصراف/خروج", UseVisualStyleBackColor = true };
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.AddRange(new Control[] { label1, textBox1, button1, textBox2, label2, textBox3, label3, textBox4 });
            groupBox2.Controls.AddRange(new Control[] { label4, textBox5, button2, textBox6, label5, textBox7, label6, comboBox1, label7, textBox8 });
            dataGridView1.Columns.Add("checkCode", "شماره چک");
            dataGridView1.Columns.Add("bankName", "بانک");
            dataGridView1.Columns.Add("dueDate", "سررسید");
            dataGridView1.Columns.Add("amount", "مبلغ");
            dataGridView1.Columns.Add("info", "شرح");
            dataGridView1.Columns["bankName"].Width = 200;
            dataGridView1.Columns["info"].Width = 200;
            dataGridView2.Columns.Add(accountColumn);
            dataGridView2.Columns.Add("amount", "مبلغ");
            dataGridView2.Columns.Add("info", "شماره پیگیری / شرح");
            dataGridView2.Columns["info"].Width = 250;
            button1.Click += button1_Click;
            button2.Click += button2_Click;
            button3.Click += button3_Click;
            button4.Click += button4_Click;
            button5.Click += button5_Click;
            textBox7.TextChanged += amount_TextChanged;
            textBox8.TextChanged += amount_TextChanged;
            dataGridView1.CellEndEdit += dataGridView_CellEndEdit;
            dataGridView2.CellEndEdit += dataGridView_CellEndEdit;
            dataGridView1.RowsRemoved += (s, e) => total();
            dataGridView2.RowsRemoved += (s, e) => total();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(758, 522);
            Controls.AddRange(new Control[] { groupBox1, groupBox2, label8, dataGridView1, label9, dataGridView2, label10, label11, textBox9, button3, button4, button5 });
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += received_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
