/*
 * Enters the opening balances of one account kind per screen: the index passed to the constructor
 * selects a row of tables, which fixes the table, its column names, the side and whether the line
 * form shows cheque or heading fields. Picking a grid row loads it into the form and sets id.
 * button4 then inserts when id is 0 or updates that row, button5 deletes it, and reset returns the
 * form to insert mode. Every write first calls issued, so nothing changes once the store's opening
 * document exists, even if it was issued while the screen was open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using accounting.accountings;
using accounting.treasury;

namespace accounting.establishment
{
    /// <summary>
    /// The opening-balance screens, each over its own table shaped as
    /// RegisteringBeginningBalanceAccountsFund: the lines entered (double-click one to edit it) and
    /// the line form: the account picked over its heading, the side, amount and description; the
    /// cheques on hand and issued add the party, number, bank and due date, the other receivables
    /// and payables add the heading. Nothing is added, edited or deleted once the opening document
    /// has been issued (establishmentDocument).
    /// </summary>
    public class RegisteringBeginningBalance : reports.reportForm
    {
        /// <summary>
        /// The two sides a line can take; each screen offers only its own table's side, as the
        /// single item of comboBox1.
        /// </summary>
        internal const string debtor = "بدهکار", creditor = "بستانکار";

        /// <summary>The opening tables that the opening document posts: table, prefix of the
        /// account's columns (…Code, …Name), heading, floating detail ("" for the other
        /// receivables and payables, whose lines carry heading and detail), side, subject and the
        /// account's caption.</summary>
        internal static readonly string[][] tables =
        {
            new[] { "RegisteringBeginningBalanceAccountsFund", "Fund", accountingDocument.fund, "5", debtor, "تنخواه ها", "تنخواه" },
            new[] { "RegisteringBeginningBalanceAccountsCash", "Cash", accountingDocument.cash, "3", debtor, "صندوق ها", "صندوق" },
            new[] { "RegisteringBeginningBalanceAccountsBankAccount", "BankAccount", accountingDocument.bank, "1", debtor, "بانک ها", "حساب بانکی" },
            new[] { "RegisteringBeginningBalanceAccountsReceivable", "AccountSide", accountingDocument.receivable, "0", debtor, "حسابهای دریافتنی", "طرف حساب" },
            new[] { "RegisteringBeginningBalanceAccountsPeyable", "AccountSide", accountingDocument.payable, "0", creditor, "حسابهای پرداختنی", "طرف حساب" },
            new[] { "RegisteringBeginningBalanceDocumentsReceivable", "Cash", accountingDocument.checksReceivable, "3", debtor, "اسناد دریافتنی", "صندوق" },
            new[] { "RegisteringBeginningBalanceDocumentsPeyable", "BankAccount", accountingDocument.checksPayable, "1", creditor, "اسناد پرداختنی", "حساب بانکی" },
            new[] { "RegisteringBeginningBalanceOtherDocumentsReceivable", "Account", accountingDocument.otherReceivable, "", debtor, "سایر حسابهای دریافتنی", "حساب" },
            new[] { "RegisteringBeginningBalanceOtherDocumentsPayable", "Account", accountingDocument.otherPayable, "", creditor, "سایر حسابهای پرداختنی", "حساب" },
        };

        /// <summary>A picker over any query of code and title (see menu/storyMenu).</summary>
        internal class picker : menu.storyMenu
        {
            /// <summary>
            /// Passes everything to storyMenu unchanged; callers read the choice from
            /// accountingMenuList.code and title after the dialog closes.
            /// </summary>
            public picker(string query, string titleColumn, string titleHeader, string text) : base(query, titleColumn, titleHeader, text)
            {
            }
        }

        /// <summary>
        /// kind is this screen's row of tables; pair names the two columns filled from textBox5 and
        /// textBox6: the party for cheques, the heading for the other receivables and payables.
        /// </summary>
        private readonly string[] kind, pair;
        /// <summary>
        /// table is the opening table; code and name are the account's columns built from the
        /// prefix, e.g. Fund gives FundCode and FundName.
        /// </summary>
        private readonly string table, code, name;
        /// <summary>
        /// cheque marks the two cheque tables by their heading; other marks the tables with an
        /// empty floating-detail entry, whose lines carry their own heading.
        /// </summary>
        private readonly bool cheque, other;
        /// <summary>
        /// Float status of the last account picked or the line loaded; it is saved only for the
        /// other tables.
        /// </summary>
        private string floatStatus = "";
        /// <summary>
        /// The row being edited; 0 means the next save inserts a new row.
        /// </summary>
        private int id;
        protected GroupBox groupBox1;
        protected Label label4, label5, label6, label7, label8, label9, label10, label11;
        protected TextBox textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13;
        protected ComboBox comboBox1;
        protected Button button4, button5, button6, button7, button8;

        /// <summary>
        /// The grid query keeps the store's rows whose account code or name matches the search, in
        /// id order, and totals amount.
        /// </summary>
        protected RegisteringBeginningBalance(int at) : base("استقرار مانده اول دوره " + tables[at][5], "select * from " + tables[at][0] + " where storeCode=@storeCode and (" + tables[at][1] + "Code like @like or " + tables[at][1] + "Name like @like) order by id",
            "جستجو:", false, new[] { "amount" }, tables[at][1] + "Code", "کد", tables[at][1] + "Name", tables[at][6], "accountSideName", "طرف حساب", "headingTitle", "سرفصل",
            "checkCode", "شماره چک", "bankName", "بانک", "dueDate", "سررسید", "documentType", "نوع حساب", "amount", "مبلغ", "info", "توضیحات")
        {
            kind = tables[at];
            table = kind[0];
            code = kind[1] + "Code";
            name = kind[1] + "Name";
            cheque = kind[2] == accountingDocument.checksReceivable || kind[2] == accountingDocument.checksPayable;
            other = kind[3] == "";
            pair = cheque ? new[] { "accountSide", "accountSideName" } : new[] { "headingCode", "headingTitle" };
            InitializeComponent();
            label4.Text = cheque ? "طرف حساب:" : "سرفصل:";
            label5.Text = kind[6] + ":";
            // The heading or party row shows only for cheques and the other tables; cheque number,
            // bank and due date show only for cheques.
            label4.Visible = textBox5.Visible = textBox6.Visible = button7.Visible = cheque || other;
            label6.Visible = label7.Visible = label8.Visible = textBox9.Visible = textBox10.Visible = textBox11.Visible = cheque;
            comboBox1.Items.Add(kind[4]);
            reset();
        }

        /// <summary>Says so and returns true once the opening document has been issued.</summary>
        internal static bool issued(Form owner, string subject)
        {
            // A result of "0" from establishmentDocument for the store means no opening document
            // yet, so editing goes on without a message.
            if (data.existItem("establishmentDocument", "storeCode", "storeCode", store.storeCode) == "0")
                return false;
            MessageBox.Show(owner, ".لطفاً دقت کنید ! برای استقرار اول دوره " + subject + " ، قبلا سند حسابداری صادر شده است و برای ویرایش باید سند حسابداری استقرار حذف گردد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return true;
        }

        private void RegisteringBeginningBalance_Shown(object sender, EventArgs e)
        {
            // Disables saving when the screen opens; each action still calls issued again, since
            // the document may be issued later.
            button4.Enabled = !issued(this, kind[5]);
        }

        private void reset()
        {
            // id 0 turns the next save into an insert.
            id = 0;
            foreach (TextBox box in new[] { textBox6, textBox5, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13 })
                box.ResetText();
            // The other tables start with the table's own heading and its title from
            // codingAccounting, so a heading need only be picked to use a different one.
            if (other)
            {
                textBox5.Text = kind[2];
                textBox6.Text = data.existItem("codingAccounting", "code", "title", kind[2]);
            }
            // comboBox1 holds only the table's side, so index 0 is always that side.
            comboBox1.SelectedIndex = 0;
            button4.Text = "درج مانده";
            button5.Enabled = false;
        }

        /// <summary>The heading of an other receivable or payable; the party of a cheque.</summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // For cheques textBox5 holds the party, picked among the details of the receivable
            // heading.
            if (cheque)
                treasuryData.pick(accountingDocument.receivable, textBox5, textBox6);
            else
            {
                // Cleared first, so closing the picker without a choice leaves code empty and the
                // form unchanged.
                accountingMenuList.code = accountingMenuList.title = "";
                new picker("select code,title from codingAccounting where level=3 and (accountSide=1 or cash=1 or bankAccount=1 or costCenter=1 or fund=1) and (code like @search or title like @search)", "title", "سرفصل", "سرفصل ها").ShowDialog(this);
                if (accountingMenuList.code != "")
                {
                    textBox5.Text = accountingMenuList.code;
                    textBox6.Text = accountingMenuList.title;
                    // The account picked before belonged to the old heading, so it is cleared.
                    textBox7.ResetText();
                    textBox8.ResetText();
                }
            }
        }

        /// <summary>The account: a floating detail of the heading.</summary>
        private void button8_Click(object sender, EventArgs e)
        {
            // The account is a detail of the heading, so the other tables need a heading first.
            if (other && textBox5.Text == "")
                return;
            // floatStatus is taken only when the pick returns true, that is, when an account was
            // chosen.
            if (treasuryData.pick(other ? textBox5.Text : kind[2], textBox7, textBox8))
                floatStatus = accountingMenuList.flatStatus;
        }

        private void textBox12_TextChanged(object sender, EventArgs e)
        {
            // Reformats the amount as typed; treasuryData.amount reads it back into a number when
            // saving.
            textBox12.Text = simicalon.space(textBox12);
        }

        /// <summary>Adds the line, or saves the line being edited.</summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Rechecked at save time, since the document may have been issued after the screen
            // opened.
            if (issued(this, kind[5]))
                return;
            long amount = treasuryData.amount(textBox12.Text);
            // The uniqueness key: the trimmed cheque number for cheques, otherwise the account
            // code.
            string key = cheque ? textBox9.Text.Trim() : textBox7.Text;
            string message = null;
            // Required: the account, an amount above zero, the heading or party when shown, and
            // for cheques a cheque number and a due date that treasuryData.toDate can read.
            // Another row of the store with the same key is refused. id<>@p1 leaves out the row
            // being edited; with id 0 no saved row is left out.
            if (textBox7.Text == "" || amount <= 0 || (textBox5.Visible && textBox5.Text == "") || (cheque && (key == "" || treasuryData.toDate(textBox11.Text) == null)))
                message = " .لطفاً دقت کنید ! برخی موارد جهت ثبت سند  پر نشده است . موارد ستاره دار الزامی می باشد";
            else if (treasuryData.read("select id from " + table + " where storeCode=@storeCode and " + (cheque ? "checkCode" : code) + "=@p0 and id<>@p1", key, id).Rows.Count > 0)
                message = "لطفاً دقت کنید !  با کد  فوق قبلا " + kind[6] + " " + key + " ثبت شده است";
            if (message != null)
            {
                MessageBox.Show(this, message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Columns every table has: account code and name, side, amount and description.
            var values = new Dictionary<string, object> { { code, textBox7.Text }, { name, textBox8.Text }, { "documentType", comboBox1.Text }, { "amount", amount }, { "info", textBox13.Text.Trim() } };
            if (cheque || other)
            {
                values[pair[0]] = textBox5.Text;
                values[pair[1]] = textBox6.Text;
            }
            // Only the other tables store floatStatus.
            if (other)
                values["floatStatus"] = floatStatus;
            if (cheque)
            {
                values["checkCode"] = key;
                values["bankName"] = textBox10.Text.Trim();
                values["dueDate"] = textBox11.Text.Trim();
            }
            // Read before id is assigned below; after that an insert would look like an edit.
            bool adding = id == 0;
            if (adding)
                id = data.idNumber(table);
            string[] columns = values.Keys.ToArray();
            // Example for a fund line: FundCode, FundName, documentType, amount and info become
            // @p1 to @p5, and @p0 is id, both in the insert values and in the update's set list
            // and where clause. Keys and Values of one dictionary enumerate in the same order, so
            // each column meets its own value.
            object[] parameters = new object[] { id }.Concat(values.Values).ToArray();
            if (adding)
            {
                treasuryData.run("insert into " + table + " (id,storeCode,userEntry,historyEntry," + string.Join(",", columns) + ") values (@p0,@storeCode,@userEntry,@historyEntry," + string.Join(",", columns.Select((c, i) => "@p" + (i + 1))) + ")", parameters);
                data.idNumberUpdate(table, id);
            }
            else
                treasuryData.run("update " + table + " set userEntry=@userEntry,historyEntry=@historyEntry," + string.Join(",", columns.Select((c, i) => c + "=@p" + (i + 1))) + " where storeCode=@storeCode and id=@p0", parameters);
            // Returns to insert mode and refreshes the grid before the message.
            reset();
            grid();
            MessageBox.Show(this, adding ? " .درج با موفقیت انجام شد" : " .ویرایش با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Deletes the line being edited.</summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // Stops if the document has been issued or the answer is anything but Yes.
            if (issued(this, kind[5]) || DialogResult.Yes != MessageBox.Show(this, "آیا می خواهید ثبت مانده اولیه مربوط به  " + textBox8.Text + " را حذف کنید", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            // button5 is enabled only after pick has set id, so this deletes the loaded row.
            treasuryData.run("delete from " + table + " where storeCode=@storeCode and id=@p0", id);
            reset();
            grid();
            MessageBox.Show(this, "حذف با موفقیت انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>Opens the line for editing: the cash box's in its editor, the others in the
        /// line form.</summary>
        protected override void pick(DataGridViewRow row)
        {
            if (issued(this, kind[5]))
                return;
            // Reads a grid cell as text; a null value becomes an empty string.
            Func<string, string> cell = column => Convert.ToString(row.Cells[column].Value);
            // The cash table, though not its cheques, is edited in its own dialog. The grid is
            // refreshed after that dialog closes, and this form is left as it was.
            if (kind[1] == "Cash" && !cheque)
            {
                editEstablishment.editRegisteringBeginningBalanceAccountsCash edit = new editEstablishment.editRegisteringBeginningBalanceAccountsCash();
                edit.textBox12.Text = cell(code);
                edit.textBox13.Text = cell(name);
                edit.comboBox1.Text = cell("documentType");
                edit.textBox14.Text = cell("amount");
                edit.textBox2.Text = cell("info");
                edit.ShowDialog(this);
                grid();
                return;
            }
            // Clears the form first so fields the row lacks keep no old text; for the other tables
            // the default heading is then overwritten by the row's.
            reset();
            // A nonzero id makes button4 update this row.
            id = Convert.ToInt32(row.Cells["id"].Value);
            textBox7.Text = cell(code);
            textBox8.Text = cell(name);
            textBox12.Text = cell("amount");
            textBox13.Text = cell("info");
            if (cheque || other)
            {
                textBox5.Text = cell(pair[0]);
                textBox6.Text = cell(pair[1]);
            }
            if (other)
                floatStatus = cell("floatStatus");
            if (cheque)
            {
                textBox9.Text = cell("checkCode");
                textBox10.Text = cell("bankName");
                textBox11.Text = cell("dueDate");
            }
            button4.Text = "ویرایش مانده";
            button5.Enabled = true;
        }

        /// <summary>
        /// Builds the line form and makes room for it by shrinking the grid and raising textBox4 by
        /// 170 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox { Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Location = new Point(9, 362), Size = new Size(882, 135), RightToLeft = RightToLeft.Yes, Text = "مشخصات مانده" };
            label4 = new Label { AutoSize = true, Location = new Point(810, 20) };
            textBox5 = new TextBox { Location = new Point(700, 17), Size = new Size(90, 21), ReadOnly = true };
            button7 = new Button { Location = new Point(660, 16), Size = new Size(39, 23), Text = "...", UseVisualStyleBackColor = true };
            textBox6 = new TextBox { Location = new Point(400, 17), Size = new Size(258, 21), ReadOnly = true };
            label5 = new Label { AutoSize = true, Location = new Point(810, 47) };
            textBox7 = new TextBox { Location = new Point(700, 44), Size = new Size(90, 21), ReadOnly = true };
            button8 = new Button { Location = new Point(660, 43), Size = new Size(39, 23), Text = "...", UseVisualStyleBackColor = true };
            textBox8 = new TextBox { Location = new Point(400, 44), Size = new Size(258, 21), ReadOnly = true };
            label6 = new Label { AutoSize = true, Location = new Point(330, 20), Text = "شماره چک:" };
            textBox9 = new TextBox { Location = new Point(190, 17), Size = new Size(130, 21), MaxLength = 50 };
            label7 = new Label { AutoSize = true, Location = new Point(330, 47), Text = "بانک:" };
            textBox10 = new TextBox { Location = new Point(190, 44), Size = new Size(130, 21), MaxLength = 100 };
            label8 = new Label { AutoSize = true, Location = new Point(140, 20), Text = "سررسید:" };
            textBox11 = new TextBox { Location = new Point(40, 17), Size = new Size(90, 21), MaxLength = 10 };
            label9 = new Label { AutoSize = true, Location = new Point(810, 74), Text = "نوع حساب:" };
            comboBox1 = new ComboBox { Location = new Point(700, 71), Size = new Size(90, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            label10 = new Label { AutoSize = true, Location = new Point(640, 74), Text = "مبلغ:" };
            textBox12 = new TextBox { Location = new Point(480, 71), Size = new Size(150, 21) };
            label11 = new Label { AutoSize = true, Location = new Point(400, 74), Text = "توضیحات:" };
            textBox13 = new TextBox { Location = new Point(40, 71), Size = new Size(350, 21), MaxLength = 250 };
            button4 = new Button { Location = new Point(480, 100), Size = new Size(310, 25), UseVisualStyleBackColor = true };
            button5 = new Button { Location = new Point(380, 100), Size = new Size(90, 25), Text = "حذف", UseVisualStyleBackColor = true };
            button6 = new Button { Location = new Point(280, 100), Size = new Size(90, 25), Text = "پاکسازی", UseVisualStyleBackColor = true };
            groupBox1.Controls.AddRange(new Control[] { label4, textBox5, button7, textBox6, label5, textBox7, button8, textBox8, label6, textBox9, label7, textBox10, label8, textBox11, label9, comboBox1, label10, textBox12, label11, textBox13, button4, button5, button6 });
            button4.Click += button4_Click;
            button5.Click += button5_Click;
            button6.Click += button6_Click;
            button7.Click += button7_Click;
            button8.Click += button8_Click;
            textBox12.TextChanged += textBox12_TextChanged;
            Shown += RegisteringBeginningBalance_Shown;
            ClientSize = new Size(900, 560);
            dataGridView1.Height -= 170;
            textBox4.Top -= 170;
            Controls.Add(groupBox1);
        }
    }
}
