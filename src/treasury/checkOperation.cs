using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using accounting.accountings;

namespace accounting.treasury
{
    /// <summary>
    /// One step of a received (or paid) cheque: the list of the cheques whose status allows it,
    /// and under it the outcome, its target (a cash box, bank account or party picked over the
    /// outcome's heading), the date and a description. A step moves the cheque's amount from
    /// where it stands (the heading and detail of its last status row, else of its receipt or
    /// payment) to the outcome's heading: one document posts it (received cheques: Dr new place,
    /// Cr old; paid cheques the other way round), a row of checkStatusDetailsRecevid
    /// (checkStatusDetailsPeyment) keeps the document's number and the new place, and the cheque
    /// takes the outcome's status code. checkStatusRemoved takes the last step back.
    /// Received-cheque status codes: 0 in the cash box from the receipt, 1 sent to the bank,
    /// 2 cashed or cleared, 3 bounced, 4 moved to another cash box, 5 spent to a party, 6 back from
    /// spending, 7 bounced and back in the cash box, 8 given back to its party, 9 under legal
    /// action, 10 back from legal action. Paid cheques: 0 issued, 1 cleared, 2 bounced.
    /// </summary>
    public class checkOperation : reports.reportForm
    {
        /// <summary>The statuses of a received cheque that sits in a cash box.</summary>
        protected const string inCash = "'0','4','6','7','10'";
        /// <summary>Targets: the outcome's detail is picked, is the cheque's party, or stays
        /// the detail where the cheque stands.</summary>
        protected const string picked = "?", party = "", same = "=";
        private readonly bool paid;
        private readonly string checks, statuses, accepted;
        private readonly string[] outcomes;
        private string floatStatus = "";
        protected GroupBox groupBox1;
        protected Label label4, label5, label6, label7;
        protected ComboBox comboBox1;
        protected TextBox textBox5, textBox6, textBox7, textBox8;
        protected Button button4, button5;

        /// <param name="accepted">the status codes it takes, quoted: "'1','3'"</param>
        /// <param name="outcomes">per outcome: status code, title, heading, target (picked, party or same)</param>
        protected checkOperation(string text, bool paid, string accepted, params string[] outcomes)
            : base(text, query(paid, accepted, "history"), "شماره چک / طرف حساب:", true, new[] { "amount" }, headers)
        {
            this.paid = paid;
            this.accepted = accepted;
            this.outcomes = outcomes;
            checks = paid ? "peymentCheckFromAccountSide" : "receivedCheckFromAccountSide";
            statuses = paid ? "checkStatusDetailsPeyment" : "checkStatusDetailsRecevid";
            InitializeComponent();
            for (int i = 0; i < outcomes.Length; i += 4)
                comboBox1.Items.Add(outcomes[i + 1]);
            comboBox1.SelectedIndex = 0;
            label4.Visible = comboBox1.Visible = outcomes.Length > 4;
        }

        /// <summary>The columns that the cheque lists show.</summary>
        internal static readonly string[] headers = { "checkCode", "شماره چک", "bankName", "بانک", "dueDate", "سررسید", "amount", "مبلغ", "fullName", "طرف حساب", "actionTitle", "وضعیت", "place", "محل", "info", "شرح" };

        /// <summary>The store's received (paid) cheques whose status is one of accepted, with
        /// their last status and the heading and detail where they stand; dateColumn (history or
        /// dueDate) lies in the date range, the filter matches the number or the party.</summary>
        internal static string query(bool paid, string accepted, string dateColumn)
        {
            string statuses = paid ? "checkStatusDetailsPeyment" : "checkStatusDetailsRecevid";
            return "select c.checkCode,c.bankName,c.dueDate,c.amount,c.accountSide,a.fullName,c.statusCode,coalesce(s.actionTitle,N'" + (paid ? "صادر شده" : "دریافت شده") + "') as actionTitle,coalesce(s.headingCode,'" + (paid ? accountingDocument.checksPayable : accountingDocument.checksReceivable)
                + "') as headingCode,coalesce(s.detailCode,c.detailCode) as placeCode,coalesce(s.floatStatus,'" + (paid ? "1" : "3") + "') as placeFloat,coalesce(s.detailTitle,c.detailTitle) as place,c.info from "
                + (paid ? "peymentCheckFromAccountSide" : "receivedCheckFromAccountSide") + " c left join accountSide a on a.id=c.accountSide left join " + statuses + " s on s.id=(select max(id) from " + statuses
                + " where storeCode=c.storeCode and checkCode=c.checkCode) where c.storeCode=@storeCode and c.statusCode in (" + accepted + ") and c." + dateColumn + " between @fromHistory and @toHistory and (c.checkCode like @like or a.fullName like @like) order by c.dueDate,c.checkCode";
        }

        protected override void reportForm_Load(object sender, EventArgs e)
        {
            base.reportForm_Load(sender, e);
            textBox7.Text = historys.historyFull;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            label5.Visible = textBox5.Visible = textBox6.Visible = button4.Visible = outcomes[comboBox1.SelectedIndex * 4 + 3] == picked;
            textBox5.ResetText();
            textBox6.ResetText();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (treasuryData.pick(outcomes[comboBox1.SelectedIndex * 4 + 2], textBox5, textBox6))
                floatStatus = accountingMenuList.flatStatus;
        }

        /// <summary>Posts the chosen outcome for the cheque of the current row.</summary>
        private void button5_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dataGridView1.CurrentRow;
            int at = comboBox1.SelectedIndex * 4;
            string message = null, history = textBox7.Text.Trim(), target = outcomes[at + 3];
            string checkCode = row == null ? "" : row.Cells["checkCode"].Value.ToString();
            if (row == null)
                message = "چکی انتخاب نشده است";
            else if (!accepted.Contains("'" + data.existItem(checks, "storeCode", "checkCode", "checkCode", "statusCode", store.storeCode, checkCode, checkCode) + "'"))
                message = "وضعیت فعلی چک " + checkCode + " اجازه این عملیات را نمی دهد";
            else if (target == picked && textBox5.Text == "")
                message = "مقصد انتخاب نشده است";
            else if (!treasuryData.inYear(history))
                message = "تاریخ در سال مالی جاری نیست";
            else if (data.existItem("documentsClosed", "storeCode", "trackingCode", store.storeCode) != "0")
                message = "خزانه داری بسته است";
            if (message != null)
            {
                MessageBox.Show(this, ".لطفاً دقت کنید! " + message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Func<string, string> cell = name => row.Cells[name].Value.ToString();
            string[] place = target == picked ? new[] { floatStatus, textBox5.Text, textBox6.Text }
                : target == party ? new[] { "0", cell("accountSide"), cell("fullName") }
                : new[] { cell("placeFloat"), cell("placeCode"), cell("place") };
            long amount = Convert.ToInt64(row.Cells["amount"].Value);
            string info = outcomes[at + 1] + " - چک " + checkCode + " " + textBox8.Text.Trim();
            string[] to = { outcomes[at + 2], place[0], place[1], place[2] }, from = { cell("headingCode"), cell("placeFloat"), cell("placeCode"), cell("place") };
            string[] debit = paid ? from : to, credit = paid ? to : from;
            string trackingCode = new historys().trackingCode(userAccount.userId);
            int documentCode = accountingDocument.register(new List<accountingDocument.line> {
                accountingDocument.debit(debit[0], amount, debit[1], debit[2], debit[3], info),
                accountingDocument.credit(credit[0], amount, credit[1], credit[2], credit[3], info) }, history, info, trackingCode);
            treasuryData.run("insert into " + statuses + " (storeCode,checkCode,trackingCode,documentCode,generateStatus,history,actionType,actionTitle,headingCode,detailCode,floatStatus,detailTitle,info,userEntry,historyEntry) values (@storeCode,@p0,@p1,@p2,'1',@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@userEntry,@historyEntry)",
                checkCode, trackingCode, documentCode, history, outcomes[at], outcomes[at + 1], outcomes[at + 2], place[1], place[0], place[2], textBox8.Text.Trim());
            treasuryData.run("update " + checks + " set statusCode=@p1 where storeCode=@storeCode and checkCode=@p0", checkCode, outcomes[at]);
            MessageBox.Show(this, "." + outcomes[at + 1] + " چک " + checkCode + " با موفقیت ثبت شد. شماره سند: " + documentCode, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            textBox8.ResetText();
            grid();
        }

        private void InitializeComponent()
        {
            groupBox1 = new GroupBox { Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Location = new Point(9, 440), Size = new Size(882, 75), RightToLeft = RightToLeft.Yes, Text = "ثبت عملیات" };
            label4 = new Label { AutoSize = true, Location = new Point(810, 20), Text = "نتیجه:" };
            comboBox1 = new ComboBox { Location = new Point(600, 17), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            label5 = new Label { AutoSize = true, Location = new Point(540, 20), Text = "مقصد:" };
            textBox5 = new TextBox { Location = new Point(440, 17), Size = new Size(90, 21), ReadOnly = true };
            button4 = new Button { Location = new Point(400, 16), Size = new Size(39, 23), Text = "...", UseVisualStyleBackColor = true };
            textBox6 = new TextBox { Location = new Point(150, 17), Size = new Size(250, 21), ReadOnly = true };
            label6 = new Label { AutoSize = true, Location = new Point(810, 47), Text = "تاریخ:" };
            textBox7 = new TextBox { Location = new Point(700, 44), Size = new Size(100, 21), MaxLength = 10 };
            label7 = new Label { AutoSize = true, Location = new Point(640, 47), Text = "شرح:" };
            textBox8 = new TextBox { Location = new Point(150, 44), Size = new Size(480, 21), MaxLength = 200 };
            button5 = new Button { Location = new Point(10, 30), Size = new Size(130, 25), Text = "ثبت عملیات", UseVisualStyleBackColor = true };
            groupBox1.Controls.AddRange(new Control[] { label4, comboBox1, label5, textBox5, button4, textBox6, label6, textBox7, label7, textBox8, button5 });
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            button4.Click += button4_Click;
            button5.Click += button5_Click;
            // Under the grid of the common form, which Mono has already scaled to its font.
            dataGridView1.Height -= groupBox1.Height + 6;
            groupBox1.SetBounds(dataGridView1.Left, dataGridView1.Bottom + 3, dataGridView1.Width, groupBox1.Height);
            Controls.Add(groupBox1);
        }
    }
}
