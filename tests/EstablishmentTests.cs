/*
 * Tests of the opening-balance screens drive each WinForms form through the shared Ui helpers
 * (Put, Click, DoubleClick, Open, Read) and then check the rows those forms wrote to the database.
 * The constructor seeds cash boxes, bank accounts, a repository, commodities and two parties once.
 * Party caches the parties' ids in a static array that all tests share. Each test first makes its
 * own store current through accounting.store.storeCode, then fills screens and issues the opening
 * document through Issue or a Form1 menu handler. It checks the posted lines as per-heading totals
 * from Document, and Dispose closes any establishment form a test left open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using accounting.establishment;
using accounting.establishment.editEstablishment;
using accounting.menu;
using accounting.treasury;
using Xunit;
using static accounting.Tests.Ui;

namespace accounting.Tests
{
    // Establishment: opening balances, the opening document, its delete, the year-end
    // close. Each test works in a store of its own (13a…), codes start with 13.
    [Collection("db")]
    public class EstablishmentTests : IDisposable
    {
        /// <summary>
        /// Ids of the two seeded parties, filled lazily by Party. The array is static so each id is
        /// looked up once for the whole class, because xUnit builds a new instance of the class for
        /// every test.
        /// </summary>
        static readonly string[] parties = new string[2];

        public EstablishmentTests()
        {
            // The seed runs once per database. If cash box 131 already exists, an earlier instance
            // has inserted the rows, and inserting again would duplicate them.
            if (Read("select code from cash where code='131'").Length > 0)
                return;
            // Two rows of each account kind let every screen take two lines, with codes 131 and
            // 132 and commodities 1301 and 1302. User 1 is granted access codes 0213 and 0214.
            foreach (string sql in new[] {
                "insert into cash (code, storeCode, titleCash, status) values ('131', '13', N'صندوق 131', 1), ('132', '13', N'صندوق 132', 1)",
                "insert into declareBankAccount (code, storeCode, titleAccountBankNumber, status) values ('131', '13', N'حساب 131', 1), ('132', '13', N'حساب 132', 1)",
                "insert into repository (code, storeCode, title, status) values ('131', '13', N'انبار 131', 1)",
                "insert into commodity (code, storeCode, name, taxStatusSale, tollStatusSale, taxStatusBuy, tollStatusBuy, salable, status) values (1301, '13', N'کالا 1301', 0, 0, 0, 0, 1, 1), (1302, '13', N'کالا 1302', 0, 0, 0, 0, 1, 1)",
                "insert into usersAccess (userCode, accessCode, status) values ('1', '0213', 1), ('1', '0214', 1)",
                "insert into accountSide (storeCode, type, fullName, status) values ('13', '1', N'طرف 13-1', 1), ('13', '1', N'طرف 13-2', 1)" })
                Database.Run(Database.Catalog, sql);
        }

        public void Dispose()
        {
            // Only forms whose type is in the accounting.establishment namespace are closed.
            // ToList copies the open forms first, because closing a form removes it from
            // Application.OpenForms while the loop runs.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace == "accounting.establishment").ToList()) f.Close();
            new store();
        }

        /// <summary>
        /// Index 0 or 1 selects the party whose fullName ends in -1 or -2. The ?? keeps the first
        /// lookup, and an empty result would throw on [0].
        /// </summary>
        static string Party(int i) => parties[i] = parties[i] ?? Read("select id from accountSide where fullName=@p0", "طرف 13-" + (i + 1))[0];

        // Fills the line form of an opening-balance screen and adds the line: the account, its
        // amount and, where the screen has them, the heading or party and the cheque's number.
        static string Add(Form f, string code, string title, long amount, string party = null, string cheque = null)
        {
            Put(f, "textBox7", code);
            Put(f, "textBox8", title);
            if (party != null) { Put(f, "textBox5", party); Put(f, "textBox6", "طرف"); }
            if (cheque != null) { Put(f, "textBox9", cheque); Put(f, "textBox10", "ملت"); Put(f, "textBox11", "1403/06/01"); }
            Put(f, "textBox12", amount.ToString());
            // Click returns the messages shown during the click. The last one is the screen's
            // answer to the insert, which callers assert or ignore.
            return Click(f, "button4").Last();
        }

        // Picks the account of an other receivable or payable over its heading, then adds it.
        static void AddOther(Form f, string party, long amount)
        {
            // The handler is registered before button8 is clicked so that it is in place when the
            // menu form appears. It double-clicks the row whose id column holds the party, and
            // that choice fills the account boxes.
            WhenShown<manualFlatHeaderCodeAccountingMenu>(m => DoubleClick(m, "dataGridView1", "id", party));
            Click(f, "button8");
            Put(f, "textBox12", amount.ToString());
            Assert.Equal(" .درج با موفقیت انجام شد", Click(f, "button4").Last());
        }

        /// <summary>
        /// Fills an opening-stock line for repository 131: the commodity code and title, the count
        /// (textBox9) and the fee (textBox10). It returns the screen's last message. For example, a
        /// count of 5 at a fee of 100 is stored as a totalPrice of 500.
        /// </summary>
        static string Stock(Form f, string commodity, string counts, string fee)
        {
            foreach (var (box, text) in new[] { ("textBox5", "131"), ("textBox6", "انبار 131"), ("textBox7", commodity), ("textBox8", "کالا " + commodity), ("textBox9", counts), ("textBox10", fee) })
                Put(f, box, text);
            return Click(f, "button4").Last();
        }

        /// <summary>
        /// The form is opened inside Dialogs.Run so that any message it shows while opening is
        /// collected. Here those messages are dropped, and tests that expect a message call
        /// Dialogs.Run themselves.
        /// </summary>
        static T Shown<T>() where T : Form, new()
        {
            T form = null;
            Dialogs.Run(() => form = Open<T>());
            return form;
        }

        static Form1 Main(string store)
        {
            // The store code is set before Form1 is constructed, so the form is built while the
            // given store is current. Callers dispose the form with using.
            accounting.store.storeCode = store;
            return new Form1();
        }

        static string Issue()
        {
            var f = Open<IssuanceOfEstablishmentAccountingDocument>();
            string done = Click(f, "button4").Last();
            Assert.StartsWith(".سند حسابداری استقرار با موفقیت صادر شد", done);
            // The document code is taken as the last space-separated word of the success message.
            return done.Split(' ').Last();
        }

        /// <summary>
        /// Returns one row per heading as "headingCode|sum debit|sum credit|line count", ordered by
        /// heading, for the current store and the given document.
        /// </summary>
        static string[] Document(string documentCode) =>
            Read("select headingCode, sum(debtor), sum(creditor), count(*) from detailDocumentAccounting where storeCode=@p0 and documentCode=@p1 group by headingCode order by headingCode", accounting.store.storeCode, documentCode);

        [Fact]
        public void ScreensOpenFromTheirMenuItems()
        {
            // OpensFromMenu takes triples of handler name, access code and expected form type. The
            // close item has an empty access code.
            accounting.store.storeCode = "13m";
            OpensFromMenu(
                "toolStripMenuItem6_Click", "0205", typeof(commadityDataEntry), "toolStripMenuItem5_Click", "0207", typeof(RegisteringBeginningBalanceAccountsReceivable),
                "toolStripMenuItem7_Click", "0208", typeof(RegisteringBeginningBalanceAccountsPeyable), "toolStripMenuItem8_Click", "0209", typeof(RegisteringBeginningBalanceDocumentsReceivable),
                "toolStripMenuItem10_Click", "0210", typeof(RegisteringBeginningBalanceDocumentsPeyable), "toolStripMenuItem11_Click", "0211", typeof(RegisteringBeginningBalanceOtherDocumentsReceivable),
                "toolStripMenuItem12_Click", "0212", typeof(RegisteringBeginningBalanceOtherDocumentsPayable), "استقرارماندهبانکهاToolStripMenuItem_Click", "0202", typeof(RegisteringBeginningBalanceAccountsBankAccount),
                "استقرارماندهصندوقToolStripMenuItem_Click", "0203", typeof(RegisteringBeginningBalanceAccountsCash), "صدورسندحسابداریاستقرارToolStripMenuItem_Click", "0213", typeof(IssuanceOfEstablishmentAccountingDocument),
                "toolStripMenuItem16_Click", "", typeof(closedAccounting));
            // The delete opens from its menu item for the store whose opening document exists.
            Database.Run(Database.Catalog, "insert into establishmentDocument (storeCode, sortTimeStream) values ('13m', '13m-est')");
            // Store 13m has an establishmentDocument row inserted directly, so the delete screen
            // opens without any issue. The screen must carry that row's sortTimeStream.
            using (var main = Main("13m"))
            {
                Call(main, "برگشتازسندحسابداریاستقرارToolStripMenuItem_Click", null, EventArgs.Empty);
                var delete = Application.OpenForms.OfType<returnedEstablishmentDocuments>().Single();
                Assert.Equal("13m-est", delete.sortTimeStream);
                delete.Close();
            }
        }

        [Fact]
        public void OpeningBalancesOfEveryScreenArePostedInOneBalancedOpeningDocument()
        {
            accounting.store.storeCode = "13a";
            // The fund screen adds each line with button9, so its two lines of 100 each make
            // heading 10103's total of 200.
            var fund = Shown<RegisteringBeginningBalanceAccountsFund>();
            foreach (string code in new[] { "131", "132" })
            {
                Put(fund, "textBox12", code);
                Put(fund, "textBox13", "تنخواه " + code);
                Put(fund, "textBox14", "100");
                Call(fund, "button9_Click", null, EventArgs.Empty);
            }
            var cash = Shown<RegisteringBeginningBalanceAccountsCash>();
            Add(cash, "131", "صندوق 131", 1000);
            Add(cash, "132", "صندوق 132", 2000);
            // A cash box's line opens in its editor.
            WhenShown<editRegisteringBeginningBalanceAccountsCash>(e => { Assert.Equal("1,000", e.textBox14.Text); e.textBox14.Text = "1500"; Click(e, "button9"); });
            DoubleClick(cash, "dataGridView1", "CashCode", "131");
            Assert.Equal(new[] { "1500", "2000" }, Column(cash, "dataGridView1", "amount"));
            // Each screen takes two lines, i = 0 and 1, with amounts amount and amount + 100. An
            // empty code list makes the party's id the account code, and the flags add the party
            // and the cheque numbers 13a-0 and 13a-1.
            foreach (var (screen, codes, amount, party, cheque) in new (Form, string, long, bool, bool)[] {
                (Shown<RegisteringBeginningBalanceAccountsBankAccount>(), "131,132", 3000, false, false), (Shown<RegisteringBeginningBalanceAccountsReceivable>(), "", 500, false, false),
                (Shown<RegisteringBeginningBalanceAccountsPeyable>(), "", 700, false, false), (Shown<RegisteringBeginningBalanceDocumentsReceivable>(), "131,132", 900, true, true),
                (Shown<RegisteringBeginningBalanceDocumentsPeyable>(), "131,132", 1200, true, true) })
                for (int i = 0; i < 2; i++)
                    Assert.Equal(" .درج با موفقیت انجام شد", Add(screen, codes == "" ? Party(i) : codes.Split(',')[i], "حساب", amount + i * 100, party ? Party(i) : null, cheque ? "13a-" + i : null));
            var others = new Form[] { Shown<RegisteringBeginningBalanceOtherDocumentsReceivable>(), Shown<RegisteringBeginningBalanceOtherDocumentsPayable>() };
            for (int i = 0; i < 2; i++)
            {
                // Other receivables take 150 per party and other payables take 350 per party,
                // giving heading totals of 300 and 700.
                AddOther(others[0], Party(i), 150);
                AddOther(others[1], Party(i), 350);
            }
            var stock = Shown<commadityDataEntry>();
            Stock(stock, "1301", "5", "100");
            Stock(stock, "1302", "2", "250");
            // Each commodity's total is its count times its fee: 5 × 100 = 500 and 2 × 250 = 500.
            Assert.Equal(new[] { "5|100|500", "2|250|500" }, Read("select remaining, costOf, totalPrice from middleCommodityAndRepositoryAndCount where storeCode='13a' order by commodityCode"));
            // Each stock line also records one cost movement of the opening-stock type.
            Assert.Equal(2, Read("select id from costOfCommodity where storeCode='13a' and movementType=N'موجودی اول دوره' and history='1403/01/01'").Length);

            using (var main = Main("13a"))
            {
                Call(main, "صدورسندحسابداریاستقرارToolStripMenuItem_Click", null, EventArgs.Empty);
                var issue = Application.OpenForms.OfType<IssuanceOfEstablishmentAccountingDocument>().Single();
                // Debits are 3500 cash, 6100 bank (3000 + 3100), 200 fund, 1100 receivables (500 +
                // 600), 1900 documents (900 + 1000), 300 others and 1000 stock, which comes to
                // 14,100. The credit side must match it.
                Assert.Contains("بدهکار: 14,100   بستانکار: 14,100", Field<TextBox>(issue, "textBox4").Text);
                string documentCode = Click(issue, "button4").Last().Split(' ').Last();
                // Payables come to 1500 (700 + 800), 2500 (1200 + 1300) and 700, a total of 4700.
                // The remainder, 14100 − 4700 = 9400, is credited to 30101 on a single line.
                Assert.Equal(new[] { "10101|3500|0|2", "10102|6100|0|2", "10103|200|0|2", "10201|1100|0|2", "10202|1900|0|2", "10206|300|0|2", "10301|1000|0|1",
                    "20101|0|1500|2", "20102|0|2500|2", "20103|0|700|2", "30101|0|9400|1" }, Document(documentCode));
            }
            // Issuing registers each opening received cheque with status 0, the detail code of its
            // line, its party and its amount.
            Assert.Equal(new[] { "13a-0|0|131|" + Party(0) + "|900", "13a-1|0|132|" + Party(1) + "|1000" }, Read("select checkCode, statusCode, detailCode, accountSide, amount from receivedCheckFromAccountSide where storeCode='13a' order by checkCode"));
            Assert.Equal(new[] { "13a-0|0|131", "13a-1|0|132" }, Read("select checkCode, statusCode, detailCode from peymentCheckFromAccountSide where storeCode='13a' order by checkCode"));
            // Issuing stores a sortTimeStream for the store other than "0".
            Assert.NotEqual("0", Read("select sortTimeStream from establishmentDocument where storeCode='13a'").Single());
        }

        [Fact]
        public void AfterTheIssueNewLinesAreRefusedAndAfterTheDeleteTheDocumentIsIssuedAgain()
        {
            accounting.store.storeCode = "13b";
            var cash = Shown<RegisteringBeginningBalanceAccountsCash>();
            Add(cash, "132", "صندوق 132", 400);
            string first = Issue();
            const string refused = ".لطفاً دقت کنید ! برای استقرار اول دوره بانک ها ، قبلا سند حسابداری صادر شده است و برای ویرایش باید سند حسابداری استقرار حذف گردد";
            RegisteringBeginningBalanceAccountsBankAccount bank = null;
            // Once the document is issued, opening the bank screen shows exactly this refusal and
            // disables its insert button.
            Assert.Equal(new[] { refused }, Dialogs.Run(() => bank = Open<RegisteringBeginningBalanceAccountsBankAccount>()));
            Assert.False(Field<Button>(bank, "button4").Enabled);
            commadityDataEntry stock = null;
            // The stock screen also shows one message on opening and disables its insert button.
            Assert.Single(Dialogs.Run(() => stock = Open<commadityDataEntry>()));
            Assert.False(Field<Button>(stock, "button4").Enabled);

            using (var main = Main("13b"))
            {
                Call(main, "برگشتازسندحسابداریاستقرارToolStripMenuItem_Click", null, EventArgs.Empty);
                var delete = Application.OpenForms.OfType<returnedEstablishmentDocuments>().Single();
                // The delete screen lists the headings of the issued document: the cash 400 and
                // its balancing credit.
                Assert.Equal(new[] { "10101", "30101" }, Column(delete, "dataGridView1", "headingCode"));
                Assert.Equal(".سند حسابداری استقرار با موفقیت حذف شد", Click(delete, "button4").Last());
            }
            Assert.Empty(Read("select storeCode from establishmentDocument where storeCode='13b'"));
            // The delete removes the store's establishment row and every line of the earlier
            // document.
            Assert.Empty(Document(first));
            Assert.Equal(" .درج با موفقیت انجام شد", Add(Shown<RegisteringBeginningBalanceAccountsBankAccount>(), "131", "حساب 131", 600));
            // After the delete the bank screen accepts lines again. The new document holds 400 +
            // 600, balanced by 1000 on 30101.
            Assert.Equal(new[] { "10101|400|0|1", "10102|600|0|1", "30101|0|1000|1" }, Document(Issue()));
        }

        [Fact]
        public void LinesAreEditedDeletedAndEnteredOnce()
        {
            accounting.store.storeCode = "13d";
            var f = Shown<RegisteringBeginningBalanceDocumentsReceivable>();
            // Without a cheque number the document-receivable line is refused.
            Assert.StartsWith(" .لطفاً دقت کنید ! برخی موارد", Add(f, "131", "صندوق 131", 800, Party(0)));
            Add(f, "131", "صندوق 131", 800, Party(0), "13d-1");
            // A cheque number already used on another line is refused, even with a different box
            // and party.
            Assert.StartsWith("لطفاً دقت کنید !  با کد  فوق قبلا صندوق 13d-1", Add(f, "132", "صندوق 132", 50, Party(1), "13d-1"));
            // Double-clicking a line loads it into the boxes, so the next button4 click edits that
            // line instead of inserting a new one.
            DoubleClick(f, "dataGridView1", "checkCode", "13d-1");
            Assert.Equal(new[] { Party(0), "131", "13d-1", "800" }, new[] { "textBox5", "textBox7", "textBox9", "textBox12" }.Select(b => Field<TextBox>(f, b).Text));
            Put(f, "textBox12", "850");
            Assert.Equal(" .ویرایش با موفقیت انجام شد", Click(f, "button4").Last());
            Assert.Equal(new[] { "850|" + Party(0) }, Read("select amount, accountSide from RegisteringBeginningBalanceDocumentsReceivable where storeCode='13d'"));
            DoubleClick(f, "dataGridView1", "checkCode", "13d-1");
            Assert.Equal("حذف با موفقیت انجام شد", Click(f, "button5").Last());
            Assert.Empty(Read("select id from RegisteringBeginningBalanceDocumentsReceivable where storeCode='13d'"));

            // Opening stock: an edit takes the old movement back, a delete takes it all back.
            var stock = Shown<commadityDataEntry>();
            Stock(stock, "1301", "4", "100");
            // A second opening stock line for the same commodity and repository is refused.
            Assert.StartsWith("لطفاً دقت کنید ! موجودی اول دوره", Stock(stock, "1301", "1", "1"));
            DoubleClick(stock, "dataGridView1", "Commodity", "1301");
            Put(stock, "textBox9", "6");
            Click(stock, "button4");
            // Editing the count from 4 to 6 gives a remaining of 6, not 10, because the old
            // movement is taken back. The total is 6 × 100 = 600.
            Assert.Equal(new[] { "6|100|600" }, Read("select remaining, costOf, totalPrice from middleCommodityAndRepositoryAndCount where storeCode='13d'"));
            DoubleClick(stock, "dataGridView1", "Commodity", "1301");
            Click(stock, "button5");
            Assert.Equal(new[] { "0" }, Read("select remaining from middleCommodityAndRepositoryAndCount where storeCode='13d'"));
            Assert.Empty(Read("select id from costOfCommodity where storeCode='13d'"));
        }

        [Fact]
        public void AnOpeningChequeTakesTheTreasuryStepsAndThenItsDocumentIsNotDeleted()
        {
            accounting.store.storeCode = "13e";
            Add(Shown<RegisteringBeginningBalanceDocumentsReceivable>(), "131", "صندوق 131", 700, Party(0), "13e-1");
            Issue();
            var registry = Open<comingBackCheckToAccountSide>();
            Put(registry, "textBox7", "1403/05/10");
            var view = Field<DataGridView>(registry, "dataGridView1");
            // Selects the row of cheque 13e-1 before button5 returns it to its party on the date
            // in textBox7.
            view.CurrentCell = view.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["checkCode"].Value == "13e-1").Cells["checkCode"];
            Assert.StartsWith(".عودت به طرف حساب چک 13e-1", Click(registry, "button5").Single());
            // The return credits heading 10202 with 700 on detail 131, against the debit the
            // opening document posted.
            Assert.Equal(new[] { "10202|131|0|700" }, Read("select headingCode, detailCode, debtor, creditor from detailDocumentAccounting where storeCode='13e' and headingCode='10202' and creditor>0"));
            var delete = Open<returnedEstablishmentDocuments>();
            // The delete form is opened without its menu item, so its sortTimeStream is set from
            // the store's row by hand.
            delete.sortTimeStream = Read("select sortTimeStream from establishmentDocument where storeCode='13e'")[0];
            Assert.Equal(new[] { ".لطفاً دقت کنید! برای چک های استقرار عملیات ثبت شده است و حذف سند استقرار امکان پذیر نمی باشد" }, Click(delete, "button4"));
            registry.Close();
            delete.Close();
        }

        [Fact]
        public void ClosingPostsTheTemporaryAccountsToProfitAndLossAndForm1ThenRefusesIssueAndDelete()
        {
            accounting.store.storeCode = "13c";
            // The sale debits 10201 for the party and credits 40101 with 5000. The cost debits
            // 50201 and credits cash box 131 with 1200.
            var sale = new[] { accountings.accountingDocument.debit("10201", 5000, "0", Party(0)), accountings.accountingDocument.credit("40101", 5000) };
            var cost = new[] { accountings.accountingDocument.debit("50201", 1200), accountings.accountingDocument.credit("10101", 1200, "3", "131") };
            accountings.accountingDocument.register(sale.ToList(), "1403/03/01", "فروش", "13c-sale");
            accountings.accountingDocument.register(cost.ToList(), "1403/03/02", "هزینه", "13c-cost");
            var close = Open<closedAccounting>();
            // The close screen lists only the headings with temporary balances.
            Assert.Equal(new[] { "40101", "50201" }, Column(close, "dataGridView1", "headingCode"));
            string done = Click(close, "button4").Last();
            Assert.StartsWith(".حساب ها با موفقیت بسته شد", done);
            // The closing document debits 40101 with 5000 and credits 50201 with 1200. The
            // difference, 5000 − 1200 = 3800, is credited to 30102.
            Assert.Equal(new[] { "30102|0|3800|1", "40101|5000|0|1", "50201|0|1200|1" }, Document(done.Split(' ').Last()));
            Assert.Empty(Column(close, "dataGridView1", "headingCode"));
            // A second close in the same year is refused with a single message.
            Assert.Equal(".لطفاً دقت کنید! حساب های این سال مالی قبلا بسته شده است", Click(close, "button4").Single());
            close.Close();
            using (var main = Main("13c"))
            {
                // After the close, Form1's issue handler returns this refusal.
                Assert.Equal(new[] { ".لطفاً دقت کنید!  به دلیل بسته بودن انبار صدور سند استقرار امکان پذیر نمی باشد" }, Call(main, "صدورسندحسابداریاستقرارToolStripMenuItem_Click", null, EventArgs.Empty));
                // An establishment row is inserted so that the delete handler has a document to
                // refuse because the store is closed.
                Database.Run(Database.Catalog, "insert into establishmentDocument (storeCode, sortTimeStream) values ('13c', '13c-est')");
                Assert.Equal(new[] { ".لطفاً دقت کنید!  به دلیل بسته بودن انبار حذف سند استقرار امکان پذیر نمی باشد" }, Call(main, "برگشتازسندحسابداریاستقرارToolStripMenuItem_Click", null, EventArgs.Empty));
            }
        }
    }
}
