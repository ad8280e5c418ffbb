/*
 * Checks the money reports against one shared set of postings that the constructor builds once. It
 * seeds cash boxes, a bank account with a cheque book and a fund. It then drives the receipt,
 * payment, cheque-move and financial-transfer screens, and registers the sale, cost and income
 * documents directly. Each fact opens a report form, types a filter, clicks show and compares grid
 * columns or summary text with figures traced from those postings. The static party ids double as
 * the "already seeded" marker, and the "db" collection keeps these facts from running in parallel
 * with other database tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using accounting.accountings;
using accounting.operations.peyment;
using accounting.operations.received;
using accounting.operations.transfer;
using accounting.reports;
using accounting.treasury;
using Xunit;
using static accounting.Tests.Ui;
using static accounting.Tests.TreasuryTests;

namespace accounting.Tests
{
    // Money reports over one set of operations: party A owes 10,000 from a sale (a document)
    // and pays 5,000 cash into box 181 and cheque 18-1 of 3,000, which then moves to box 182;
    // party B is paid 1,000 cash, own cheque 8180001 of 2,000 and a 500 transfer from bank 181;
    // 700 goes from box 181 to fund 181; a cost of 400 and an income of 900 on centre 181.
    [Collection("db")]
    public class MoneyReportsTests
    {
        /// <summary>
        /// Ids returned by Party for the customer and the supplier; a non-null a tells every later
        /// constructor call that the rows already exist.
        /// </summary>
        static string a, b;

        /// <summary>
        /// xUnit creates a fresh instance for every fact, so this constructor runs each time and
        /// the early return keeps the seeding to the first run.
        /// </summary>
        public MoneyReportsTests()
        {
            // a is assigned only after the raw inserts succeed, so the guard trips only once the
            // catalogue rows are in place.
            if (a != null) return;
            // The payment's own cheque 8180001 is the first serial of the 8180001–8180050 range
            // declared on bank account 181.
            foreach (string sql in new[] {
                "insert into cash (code, storeCode, titleCash, status) values ('181', '1', N'صندوق 181', 1), ('182', '1', N'صندوق 182', 1)",
                "insert into declareBankAccount (code, storeCode, titleAccountBankNumber, status) values ('181', '1', N'حساب 181', 1)",
                "insert into declareCheck (code, storeCode, bankAccountCode, fromSerial, toSerial, status) values ('181', '1', '181', 8180001, 8180050, 1)",
                "insert into fund (code, storeCode, titleFund, status) values ('181', '1', N'تنخواه 181', 1)" })
                Database.Run(Database.Catalog, sql);
            a = Party("مشتری 18a");
            b = Party("تامین کننده 18b");
            // Receivable is debited 10,000 against party a and sales credited the same, so a
            // starts 10,000 in debit before any receipt.
            accountingDocument.register(new List<accountingDocument.line> { accountingDocument.debit(accountingDocument.receivable, 10000, "0", a, "مشتری 18a"), accountingDocument.credit(accountingDocument.sales, 10000) }, "1403/05/01", "فروش 18", "");

            // The receipt takes 5,000 cash into box 181 and cheque 18-1 of 3,000 due 1403/06/01,
            // 8,000 in all, which leaves a at 10,000 − 8,000 = 2,000.
            var r = Open<received>();
            Pick(r, "button1", 0, "dataGridView1", "id", a);
            Pick(r, "button2", 0, "dataGridView2", "code", "181");
            Put(r, "textBox3", "1403/05/02");
            Put(r, "textBox7", "5000");
            Field<DataGridView>(r, "dataGridView1").Rows.Add("18-1", "ملت", "1403/06/01", "3000", "");
            // Click returns the messages shown; exactly one is expected, and Single fails if the
            // save raised more.
            Assert.StartsWith(".ثبت دریافت", Click(r, "button3").Single());
            r.Close();

            // The payment to b is 1,000 cash from box 181, own cheque 8180001 of 2,000 and a 500
            // transfer from bank account 181, so 3,500 in all, which is b's debit balance in the
            // party report.
            var p = Open<peyment>();
            Pick(p, "button1", 0, "dataGridView1", "id", b);
            Pick(p, "button2", 0, "dataGridView2", "code", "181");
            Put(p, "textBox3", "1403/05/03");
            Put(p, "textBox7", "1000");
            Field<DataGridView>(p, "dataGridView1").Rows.Add("8180001", "", "1403/07/01", "2000", "");
            Field<DataGridView>(p, "dataGridView2").Rows.Add("181", "500", "حواله 18");
            Assert.StartsWith(".ثبت پرداخت", Click(p, "button3").Single());
            p.Close();

            var t = Open<transferCheckBetweenCash>();
            // After this move the cheque reports and the move report see cheque 18-1 in box 182.
            Assert.StartsWith(".انتقال به صندوق چک 18-1", Step(t, "18-1", 0, "dataGridView2", "182"));
            t.Close();

            var f = Open<FinancialTransfer>();
            // Tab 1 of the picker lists cash boxes and tab 4 the funds, so the 700 leaves box 181
            // (credit) and enters fund 181 (debit).
            Pick(f, "button1", 1, "dataGridView2", "code", "181");
            Pick(f, "button2", 4, "dataGridView5", "code", "181");
            Put(f, "textBox5", "700");
            Put(f, "textBox6", "1403/05/04");
            Assert.StartsWith(".ثبت انتقال", Click(f, "button3").Single());
            f.Close();

            // What the cost and income screens post: the centre against the cash box.
            accountingDocument.register(new List<accountingDocument.line> { accountingDocument.debit(accountingDocument.costs, 400, "2", "181", "مرکز 181", "اجاره"), accountingDocument.credit(accountingDocument.cash, 400, "3", "181", "صندوق 181") }, "1403/05/05", "هزینه 18", "");
            // With these two, box 181 has debits 5,000 + 900 = 5,900 and credits 1,000 + 700 + 400
            // = 2,100, leaving the 3,800 checked in the balance fact.
            accountingDocument.register(new List<accountingDocument.line> { accountingDocument.debit(accountingDocument.cash, 900, "3", "181", "صندوق 181"), accountingDocument.credit(accountingDocument.income, 900, "2", "181", "مرکز 181", "کارمزد") }, "1403/05/06", "درآمد 18", "");
        }

        // Opens the report, shows it with the filter and returns the column's cells.
        static string[] Show(reportForm f, string filter, string column)
        {
            Put(f, "textBox3", filter);
            Click(f, "button1");
            // The column is read after the click, so it holds the filtered result; callers read
            // other columns of the same result with Column afterwards.
            return Column(f, "dataGridView1", column);
        }

        [Fact]
        public void ScreensOpenFromTheirMenuItems()
        {
            // Arguments come in threes: handler name, a code string (empty for some items) and the
            // form type expected to open; a toolbar button and a menu item may lead to the same
            // form.
            OpensFromMenu(
                "گزارشماندهطرفحسابToolStripMenuItem_Click", "1124", typeof(reportCustomerRemaining), "گزارشماندهصندوقToolStripMenuItem_Click", "1122", typeof(cashsRemainingReport),
                "گزارشماندهحسابToolStripMenuItem_Click", "1123", typeof(reportBanksRemaining), "گزارشماندهتنخواههاToolStripMenuItem_Click", "", typeof(fundRemainngReport),
                "گزارشمعینطرفحسابهاToolStripMenuItem_Click", "", typeof(delegateOfAccountSideReport), "toolStripButton22_Click", "", typeof(delegateOfAccountSideReport),
                "گزارشچکهایدریافتیToolStripMenuItem_Click", "1109", typeof(reportCheckReceivedFromAccountSide), "گزارشچکهایدریافتیToolStripMenuItem2_Click", "0615", typeof(reportCheckReceivedFromAccountSide),
                "گزارشچکهایصادرهToolStripMenuItem_Click", "1110", typeof(reportCheckPeymentToAccountSide), "گزارشچکهایپرداختیToolStripMenuItem1_Click", "0616", typeof(reportCheckPeymentToAccountSide),
                "گزارشدریافتیهاToolStripMenuItem_Click", "1118", typeof(receivedReport), "toolStripButton26_Click", "1118", typeof(receivedReport),
                "گزارشپرداختیهاToolStripMenuItem_Click", "1119", typeof(paymentReport), "toolStripButton27_Click", "1119", typeof(paymentReport),
                "گزارشانتقالیهاToolStripMenuItem_Click", "1120", typeof(reportTransfers), "گزارشچکهایانتقالیداخلیToolStripMenuItem_Click", "1111", typeof(transferCheckReport),
                "گزارشجامعمرکزهزینهToolStripMenuItem_Click", "1117", typeof(costReport), "گزارشجامعمرکزدرآمدToolStripMenuItem_Click", "", typeof(incomingReport),
                "گزارشهایپیشرفتهToolStripMenuItem_Click", "", typeof(advancedReport));
        }

        [Fact]
        public void BalancesOfPartiesCashBoxesBankAccountsAndFundsComeFromTheDocumentLines()
        {
            var parties = Open<reportCustomerRemaining>();
            // Party a is 10,000 − 8,000 = 2,000; party b is 1,000 + 2,000 + 500 = 3,500 in debit.
            Assert.Equal(new[] { "2000" }, Show(parties, "مشتری 18a", "remaining"));
            Assert.Equal(new[] { "3500" }, Show(parties, "تامین کننده 18b", "remaining"));
            // The summary box reflects only the rows of the last show, which are b's: 3,500 debit
            // and nothing in credit.
            Assert.Equal("بدهکار: 3,500   بستانکار: 0   مانده (بدهکار +، بستانکار -): 3,500", Field<TextBox>(parties, "textBox4").Text);
            // The date range bounds the lines summed.
            Put(parties, "textBox2", "1403/05/01");
            // With 1403/05/01 in textBox2 only the sale of that day is summed and the receipt of
            // 1403/05/02 drops out, so a shows the full 10,000.
            Assert.Equal(new[] { "10000" }, Show(parties, "مشتری 18a", "remaining"));
            parties.Close();

            // Bank account 181 is credited only with the 500 transfer, giving −500, because the
            // 2,000 own cheque does not show in this balance; fund 181 holds the 700 moved in.
            // Remaining is debtor minus creditor in every row.
            foreach (var (report, balance) in new (reportForm, string)[] { (Open<cashsRemainingReport>(), "181|صندوق 181|5900|2100|3800"), (Open<reportBanksRemaining>(), "181|حساب 181|0|500|-500"), (Open<fundRemainngReport>(), "181|تنخواه 181|700|0|700") })
            {
                Show(report, "181", "code");
                // Each row is joined as code|title|debtor|creditor|remaining, and filter 181 must
                // give exactly one row.
                Assert.Equal(new[] { balance }, Field<DataGridView>(report, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", new[] { "code", "title", "debtor", "creditor", "remaining" }.Select(c => r.Cells[c].Value))));
                report.Close();
            }
        }

        [Fact]
        public void PartyBalanceEqualsTheLedgerAndTheStatementRunsIt()
        {
            var ledger = Open<generalLedger>();
            Show(ledger, accountingDocument.receivable, "detailTitle");
            // Sums debtor minus creditor over the receivable lines whose detail title is a's name,
            // so the ledger gives 10,000 − 8,000 = 2,000.
            long inLedger = Field<DataGridView>(ledger, "dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells["detailTitle"].Value == "مشتری 18a").Sum(r => Convert.ToInt64(r.Cells["debtor"].Value) - Convert.ToInt64(r.Cells["creditor"].Value));
            ledger.Close();
            var parties = Open<reportCustomerRemaining>();
            Assert.Equal(inLedger.ToString(), Show(parties, "مشتری 18a", "remaining").Single());
            parties.Close();

            var statement = Open<delegateOfAccountSideReport>();
            // Before any party is chosen the statement grid is empty.
            Assert.Empty(Column(statement, "dataGridView1", "remaining"));
            // The picker handler is registered before the click that opens the picker; it
            // double-clicks party a's row there.
            WhenShown<menu.manualFlatHeaderCodeAccountingMenu>(m => DoubleClick(m, "dataGridView1", "id", a));
            Click(statement, "button4");
            // The running balance goes 10,000 after the sale and 2,000 after the receipt; the
            // receipt's description ends in a space.
            Assert.Equal(new[] { "10000", "2000" }, Column(statement, "dataGridView1", "remaining"));
            Assert.Equal(new[] { "فروش 18", "دریافت - مشتری 18a " }, Column(statement, "dataGridView1", "documentInfo"));
            statement.Close();
        }

        [Fact]
        public void ChequeReportsShowStatusPlaceAndHistoryAndTheMoveBetweenCashBoxes()
        {
            var received = Open<reportCheckReceivedFromAccountSide>();
            Show(received, "18-1", "checkCode");
            // One row is expected: the cheque now sits in box 182 after the move, for its 3,000.
            Assert.Equal(new[] { "انتقال به صندوق|صندوق 182|3000" }, Field<DataGridView>(received, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["actionTitle"].Value + "|" + r.Cells["place"].Value + "|" + r.Cells["amount"].Value));
            DoubleClick(received, "dataGridView1", "checkCode", "18-1");
            // Double-clicking the cheque fills the history grid; its single row is the move to box
            // 182, dated 1403/05/10.
            Assert.Equal(new[] { "1403/05/10|انتقال به صندوق|صندوق 182" }, Field<DataGridView>(received, "dataGridView2").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value + "|" + r.Cells[2].Value));
            // The range is of due dates.
            Put(received, "textBox2", "1403/05/31");
            // Cheque 18-1 falls due on 1403/06/01, after 1403/05/31, so no row is left.
            Assert.Empty(Show(received, "18-1", "checkCode"));
            received.Close();

            var paid = Open<reportCheckPeymentToAccountSide>();
            Show(paid, "8180001", "checkCode");
            // The own cheque is listed as issued from bank account 181 to party b.
            Assert.Equal(new[] { "صادر شده|حساب 181|تامین کننده 18b" }, Field<DataGridView>(paid, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["actionTitle"].Value + "|" + r.Cells["place"].Value + "|" + r.Cells["fullName"].Value));
            paid.Close();

            var moved = Open<transferCheckReport>();
            // The internal cheque-move report gives one row, from box 181 to box 182.
            Assert.Equal(new[] { "صندوق 181" }, Show(moved, "18-1", "fromTitle"));
            Assert.Equal(new[] { "صندوق 182" }, Column(moved, "dataGridView1", "toTitle"));
            moved.Close();
        }

        [Fact]
        public void ReceiptsPaymentsAndTransfersAreListedWithTheirParts()
        {
            // For the receipt the parts are 5,000 cash + 3,000 cheque + 0 transfer = 8,000; for
            // the payment they are 1,000 + 2,000 + 500 = 3,500. The amount column is their sum.
            foreach (var (report, party, parts) in new (reportForm, string, string)[] { (Open<receivedReport>(), "مشتری 18a", "5000|3000|0|8000"), (Open<paymentReport>(), "تامین کننده 18b", "1000|2000|500|3500") })
            {
                Show(report, party, "amount");
                Assert.Equal(new[] { parts }, Field<DataGridView>(report, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", new[] { "cashAmount", "checks", "transfers", "amount" }.Select(c => r.Cells[c].Value))));
                report.Close();
            }
            var transfers = Open<reportTransfers>();
            // Filtering by the fund's title finds the 700 financial transfer, and its source is
            // box 181.
            Assert.Equal(new[] { "700" }, Show(transfers, "تنخواه 181", "amount"));
            Assert.Equal(new[] { "صندوق 181" }, Column(transfers, "dataGridView1", "fromTitle"));
            transfers.Close();
        }

        [Fact]
        public void CostAndIncomeAreListedByCentre()
        {
            var costs = Open<costReport>();
            Assert.Equal(new[] { "400" }, Show(costs, "مرکز 181", "amount"));
            // The summary box totals the amounts shown: the single 400 cost.
            Assert.Equal("مبلغ: 400", Field<TextBox>(costs, "textBox4").Text);
            costs.Close();
            var income = Open<incomingReport>();
            Assert.Equal(new[] { "900" }, Show(income, "مرکز 181", "amount"));
            // The info column carries the description passed as the last argument of the income
            // line.
            Assert.Equal(new[] { "کارمزد" }, Column(income, "dataGridView1", "info"));
            income.Close();
        }

        [Fact]
        public void AdvancedReportShowsThePickedDataSetAndPrintsIt()
        {
            var f = Open<advancedReport>();
            var sets = Field<ComboBox>(f, "comboBox1");
            // The combo index picks the data set; index 2 lists a's receipt with its 8,000 total.
            sets.SelectedIndex = 2;
            Assert.Equal(new[] { "8000" }, Show(f, "مشتری 18a", "amount"));
            sets.SelectedIndex = 4;
            // Index 4 gives three rows for cheque 18-1, with debtor values 3,000, 3,000 and 0.
            Assert.Equal(new[] { "3000", "3000", "0" }, Show(f, "18-1", "debtor"));
            // The preview is turned off so button2 writes the print output to a file; this static
            // setting is not restored afterwards.
            setting.showPreviewPrint = false;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");
            // A snapshot of the files already in the print folder lets the check pick out the
            // single file this click adds.
            var before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            Click(f, "button2");
            Assert.Contains("چک 18-1", File.ReadAllText(Directory.GetFiles(folder).Except(before).Single()));
            f.Close();
        }
    }
}
