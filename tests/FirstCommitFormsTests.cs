/*
 * Drives the accounting program's Windows Forms screens from xUnit. Each test seeds rows with
 * Database.Run, opens a form, sets its controls directly and calls its private event handlers
 * through reflection. Click and WaitFor send every handler through Dialogs.Run, which answers the
 * message boxes and returns their texts, so a test can assert on the last message shown.
 * Afterwards the test reads back what the handler wrote with Database.Scalar. Static state such as
 * store.storeCode, accountingMenuList and FinancialYear is shared across tests, so every test that
 * changes it restores it in Dispose or in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using accounting.basicInformation;
using accounting.establishment;
using accounting.establishment.editEstablishment;
using accounting.menu;
using accounting.production;
using accounting.reports;
using accounting.treasury;
using Xunit;

namespace accounting.Tests
{
    // The first commit's forms, opened the way their callers open them and driven through their
    // controls and handlers; the database is read afterwards. Codes start with 37.
    [Collection("db")]
    public class FirstCommitFormsTests : IDisposable
    {
        // Calls a private handler of a form as a click would, answering its message boxes.
        static List<string> Click(object form, string handler, DialogResult answer = DialogResult.Yes, EventArgs args = null) =>
            Dialogs.Run(() => Invoke(form, handler, args ?? EventArgs.Empty), answer);

        /// <summary>
        /// Finds the handler by name among public and non-public instance methods and calls it with
        /// a null sender and the given arguments. If the name is misspelt, GetMethod returns null
        /// and the call fails with a NullReferenceException. Reflection wraps anything the handler
        /// throws in a TargetInvocationException; rethrowing the inner exception lets xUnit and the
        /// assertions see the handler's own exception.
        /// </summary>
        static void Invoke(object form, string handler, EventArgs args)
        {
            try { form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, new object[] { null, args }); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Reads a named control of a form whose controls the test cannot reach directly, e.g.
        /// Control&lt;Button&gt;(form, "button9"). Forms that expose their controls, such as
        /// editCash, are used directly instead.
        /// </summary>
        static T Control<T>(object form, string name) => Dialogs.Field<T>(form, name);

        // Tests whose rules hang on closed or issued rows of the store work as store 37, so rows
        // of other tests for store 1 do not reach them; after each test new store() goes back to
        // store 1.
        const string Store = "37";

        /// <summary>
        /// xUnit builds a new instance of the class for each test and disposes it afterwards, so
        /// this runs once after every test, including failed ones.
        /// </summary>
        public void Dispose() => new store();

        /// <summary>
        /// Builds mouse arguments for a left click on column 0 of the given grid row, so a grid's
        /// CellMouseClick handler can be called as if that row were clicked; Row(1) is the second
        /// row.
        /// </summary>
        static DataGridViewCellMouseEventArgs Row(int row) =>
            new DataGridViewCellMouseEventArgs(0, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

        // Waits for a form's worker thread, started by the handler when one is named, while the
        // message boxes it shows are answered.
        static List<string> WaitFor(object form, string thread, string handler = null) => Dialogs.Run(() =>
        {
            // The starting handler also runs inside Dialogs.Run, so any boxes it shows while
            // launching the worker are answered too.
            if (handler != null) Invoke(form, handler, EventArgs.Empty);
            // A 30-second limit stops a worker that never ends from hanging the whole run.
            var deadline = DateTime.Now.AddSeconds(30);
            Thread worker;
            // The field is read again on every pass, which picks up a thread created after the
            // loop began. The loop keeps going while the field is still null or the thread is
            // still alive.
            while (((worker = Dialogs.Field<Thread>(form, thread)) == null || worker.IsAlive) && DateTime.Now < deadline)
            {
                // Pumps the message queue of the test thread, which owns the form, so work posted
                // to the form during the wait can run instead of piling up.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Fails with the field's name if the deadline passed first, whether the thread never
            // appeared or was still running.
            Assert.False(worker == null || worker.IsAlive, thread + " did not finish");
        });

        [Fact]
        public void EditCashSavesTheEditAndDeletesOnlyAnUnusedCashBox()
        {
            // Cash box 3711 with status 1 and no accounting rows, which is the state both the edit
            // and the delete start from.
            Database.Run(Database.Catalog, "insert into cash (code, storeCode, titleCash, info, status) values ('3711', '1', N'صندوق:3711 h3', N'قدیم', 1)");
            // Loads the form's public fields with the row's current values and shows it. It is
            // called again before the delete because a successful save disposes the form.
            editCash Open()
            {
                var f = new editCash();
                f.textBox1.Text = "1"; f.textBox2.Text = store.storeName;
                f.textBox5.Text = "3711"; f.textBox6.Text = "h3";
                f.textBox4.Text = "صندوق:3711 h3"; f.textBox7.Text = "قدیم"; f.checkBox1.Checked = true;
                f.Show();
                return f;
            }
            var form = Open();
            form.textBox7.Text = "جدید";
            form.checkBox1.Checked = false;
            // Clearing the store code leaves a required field empty, so the save must refuse and
            // leave the info column as it was.
            form.textBox1.Text = "";
            Assert.Equal(".لطفاً دقت کنید ! برخی فیلد ها برای ویرایش صندوق تکمیل نشده است", Click(form, "button2_Click").Last());
            Assert.Equal("قدیم", Database.Scalar("select info from cash where code = '3711'"));
            form.textBox1.Text = "1";
            // With the field restored, the save writes the new info and the unchecked status,
            // stores user "1" as userEntry and closes the form.
            Assert.Equal(".ویرایش  صندوق با موفقیت انجام شده است", Click(form, "button2_Click").Last());
            Assert.True(form.IsDisposed);
            Assert.Equal("جدید", Database.Scalar("select info from cash where code = '3711'"));
            Assert.Equal(false, Database.Scalar("select status from cash where code = '3711'"));
            Assert.Equal("1", Database.Scalar("select userEntry from cash where code = '3711'"));

            // An accounting detail row whose detailCode equals the cash code counts as use of the
            // box, so the delete must be refused and the row must remain.
            Database.Run(Database.Catalog, "insert into detailDocumentAccounting (storeCode, documentCode, history, generateStatus, confirmStatus, headingCode, detailCode, floatStatus, debtor, creditor) values ('1', 3711, '1403/01/01', '0', 0, '10101', '3711', '3', 0, 0)");
            form = Open();
            Assert.Equal(".به دلیل داشتن سند حسابداری امکان حذف میسر نمی باشد", Click(form, "button4_Click").Last());
            Assert.Equal(1L, Convert.ToInt64(Database.Scalar("select count(*) from cash where code = '3711'")));

            // Once that row is removed, the same open form can delete the box on its next click.
            Database.Run(Database.Catalog, "delete from detailDocumentAccounting where detailCode = '3711'");
            Assert.Equal(".حذف  صندوق با موفقیت انجام شده است", Click(form, "button4_Click").Last());
            Assert.Equal(0L, Convert.ToInt64(Database.Scalar("select count(*) from cash where code = '3711'")));
        }

        [Fact]
        public void BeginningBalanceOfAFundIsInsertedOnce()
        {
            // Works as store 37 so that establishment or closed rows left by other tests for store
            // 1 do not disable button9.
            store.storeCode = Store;
            // Reads the next id the table will give out before the insert. The saved row is then
            // checked against it, and the counter against id + 1.
            int id = data.idNumber("RegisteringBeginningBalanceAccountsFund");
            var form = new RegisteringBeginningBalanceAccountsFund();
            // Showing the form runs its load; Dialogs.Run answers any boxes the load shows, and
            // DoEvents lets the load finish before button9 is read.
            Dialogs.Run(() => { form.Show(); Application.DoEvents(); });
            Assert.True(Control<Button>(form, "button9").Enabled);
            void Fill(string code, string amount)
            {
                Control<TextBox>(form, "textBox12").Text = code;
                Control<TextBox>(form, "textBox13").Text = "تنخواه " + code;
                Control<TextBox>(form, "textBox14").Text = amount;
                Control<TextBox>(form, "textBox2").Text = "مانده اول دوره";
            }
            Fill("3713", "1500000");
            // Setting the amount reformats it with thousands separators (1500000 becomes
            // 1,500,000), yet the insert must still store the plain number 1500000.
            Assert.Equal("1,500,000", Control<TextBox>(form, "textBox14").Text);
            Assert.Equal(" .درج با موفقیت انجام شد", Click(form, "button9_Click").Last());
            Assert.Equal(1500000L, Database.Scalar("select amount from RegisteringBeginningBalanceAccountsFund where FundCode = '3713'"));
            Assert.Equal(id, Convert.ToInt32(Database.Scalar("select id from RegisteringBeginningBalanceAccountsFund where FundCode = '3713'")));
            Assert.Equal("تنخواه 3713", Database.Scalar("select FundName from RegisteringBeginningBalanceAccountsFund where FundCode = '3713'"));
            Assert.Equal(id + 1, data.idNumber("RegisteringBeginningBalanceAccountsFund"));
            // After a successful insert the inputs are cleared and textBox23 shows the running
            // total, which must equal the sum of every amount in the table formatted with N0.
            Assert.Equal("", Control<TextBox>(form, "textBox12").Text);
            long total = Convert.ToInt64(Database.Scalar("select sum(amount) from RegisteringBeginningBalanceAccountsFund"));
            Assert.Equal(total.ToString("N0"), Control<TextBox>(form, "textBox23").Text);

            // Reusing fund code 3713 with a different amount is refused, and the message names the
            // fund already saved under that code.
            Fill("3713", "200");
            Assert.Equal("لطفاً دقت کنید !  با کد  فوق قبلا تنخواهی با مشخصات ' تنخواه 3713' ثبت شده است", Click(form, "button9_Click").Last());
            // An empty amount and then a zero amount are both refused; the count below confirms
            // 3714 was never inserted and 3713 was inserted only once.
            Fill("3714", "");
            Assert.Equal(" .لطفاً دقت کنید ! برخی موارد جهت ثبت سند  پر نشده است . موارد ستاره دار الزامی می باشد", Click(form, "button9_Click").Last());
            Fill("3714", "0");
            Click(form, "button9_Click");
            Assert.Equal(1L, Convert.ToInt64(Database.Scalar("select count(*) from RegisteringBeginningBalanceAccountsFund where FundCode in ('3713', '3714')")));
            // The saved row carries the working store code 37, not store 1.
            Assert.Equal(Store, Database.Scalar("select storeCode from RegisteringBeginningBalanceAccountsFund where FundCode = '3713'"));
            form.Close();
        }

        [Fact]
        public void BeginningBalanceOfAFundIsRefusedOnceTheEstablishmentDocumentExists()
        {
            // An establishment document for store 37 means the opening balances have already been
            // issued, so the form warns while loading and disables its save button.
            Database.Run(Database.Catalog, "insert into establishmentDocument (storeCode, sortTimeStream) values (@p0, '37-est')", Store);
            store.storeCode = Store;
            var form = new RegisteringBeginningBalanceAccountsFund();
            var texts = Dialogs.Run(() => { form.Show(); Application.DoEvents(); });
            Assert.Contains(".لطفاً دقت کنید ! برای استقرار اول دوره حسابهای دریافتنی ، قبلا سند حسابداری صادر شده است و برای ویرایش باید سند حسابداری استقرار حذف گردد", texts);
            Assert.False(Control<Button>(form, "button9").Enabled);
            form.Close();
        }

        [Fact]
        public void EditBeginningBalanceOfACashBoxSavesAndDeletes()
        {
            // The row the edit form will change, inserted with id 3715 set by hand.
            Database.Run(Database.Catalog, "insert into RegisteringBeginningBalanceAccountsCash (id, storeCode, CashCode, CashName, documentType, amount, info) values (3715, '1', '3715', N'صندوق 3715', N'بدهکار', 100, '')");
            // Loads the editor with the row's values and shows it; it is called again so the
            // delete also starts from a freshly loaded form.
            editRegisteringBeginningBalanceAccountsCash Open()
            {
                var f = new editRegisteringBeginningBalanceAccountsCash();
                f.textBox12.Text = "3715"; f.textBox13.Text = "صندوق 3715"; f.comboBox1.Text = "بدهکار";
                f.textBox14.Text = "100"; f.textBox2.Text = "";
                f.Show();
                return f;
            }
            var form = Open();
            // An amount of zero counts as missing, so the edit is refused before 2500 is tried.
            form.textBox14.Text = "0";
            Assert.Equal(" .لطفاً دقت کنید ! برخی موارد جهت ثبت سند  تکمیل نشده است . موارد ستاره دار الزامی می باشد", Click(form, "button9_Click").Last());
            form.textBox14.Text = "2500";
            form.textBox2.Text = "ویرایش شد";
            Assert.Equal(" .ویرایش با موفقیت انجام شد", Click(form, "button9_Click").Last());
            Assert.Equal(2500L, Database.Scalar("select amount from RegisteringBeginningBalanceAccountsCash where CashCode = '3715'"));
            Assert.Equal("ویرایش شد", Database.Scalar("select info from RegisteringBeginningBalanceAccountsCash where CashCode = '3715'"));

            // button7 deletes the row whose cash code the form holds, leaving none with code 3715.
            form = Open();
            Assert.Equal("حذف با موفقیت انجام شد", Click(form, "button7_Click").Last());
            Assert.Equal(0L, Convert.ToInt64(Database.Scalar("select count(*) from RegisteringBeginningBalanceAccountsCash where CashCode = '3715'")));
        }

        [Fact]
        public void EditBeginningBalanceOfAFundSavesAndDeletes()
        {
            // The same edit-then-delete sequence as the cash editor, run on the fund table: amount
            // 100 becomes 4200, then the row is removed.
            Database.Run(Database.Catalog, "insert into RegisteringBeginningBalanceAccountsFund (id, storeCode, FundCode, FundName, documentType, amount, info) values (3716, '1', '3716', N'تنخواه 3716', N'بدهکار', 100, '')");
            editRegisteringBeginningBalanceAccountsFund Open()
            {
                var f = new editRegisteringBeginningBalanceAccountsFund();
                f.textBox12.Text = "3716"; f.textBox13.Text = "تنخواه 3716"; f.comboBox1.Text = "بدهکار";
                f.textBox14.Text = "100"; f.textBox2.Text = "";
                f.Show();
                return f;
            }
            var form = Open();
            form.textBox14.Text = "4200";
            Assert.Equal(" .ویرایش با موفقیت انجام شد", Click(form, "button9_Click").Last());
            Assert.Equal(4200L, Database.Scalar("select amount from RegisteringBeginningBalanceAccountsFund where FundCode = '3716'"));

            form = Open();
            Assert.Equal("حذف با موفقیت انجام شد", Click(form, "button7_Click").Last());
            Assert.Equal(0L, Convert.ToInt64(Database.Scalar("select count(*) from RegisteringBeginningBalanceAccountsFund where FundCode = '3716'")));
        }

        [Fact]
        public void ManualFlatMenuShowsTheHeadingsTabsSearchesAndPicksWithEnter()
        {
            // A level-3 heading 37-ca with its cash and fund flags set and its bank account and
            // cost center flags clear. Only two tabs remain, and the cash-box list is on tabPage2.
            Database.Run(Database.Catalog, "insert into codingAccounting (code, storeCode, title, level, accountSide, cash, bankAccount, costCenter, fund) values ('37-ca', '1', N'سرفصل آزمون', 3, 0, 1, 0, 0, 1)");
            // Two open boxes whose titles contain h3, plus a closed one (status 0) whose title
            // also contains h3.
            Database.Run(Database.Catalog, "insert into cash (code, storeCode, titleCash, status) values ('3717', '1', N'صندوق h3 الف', 1), ('3718', '1', N'صندوق h3 ب', 1), ('3719', '1', N'صندوق h3 بسته', 0)");
            var form = new manualFlatHeaderCodeAccountingMenu { codingAccountingDelegate = "37-ca" };
            form.Show();
            var tabs = Control<TabControl>(form, "tabControl1");
            Assert.Equal(new[] { "tabPage2", "tabPage5" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Name));
            tabs.SelectTab("tabPage2");
            var grid = Control<DataGridView>(form, "dataGridView2");
            var search = Control<TextBox>(form, "textBox1");
            // Typing in the search box filters the grid; only the two open boxes are listed, not
            // 3719.
            search.Text = "h3";
            // The codes are sorted before comparing so the check does not depend on the grid's row
            // order.
            Assert.Equal(new[] { "3717", "3718" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["code"].Value.ToString()).OrderBy(c => c));
            // A click on the lower row, then a search that leaves one row: Enter in the grid
            // (reached with Tab, not Down) picks that row.
            Invoke(form, "dataGridView2_CellMouseClick", Row(1));
            // The narrower search leaves only 3718, now at index 0 even though the earlier click
            // was on index 1.
            search.Text = "h3 ب";
            Assert.Equal(new[] { "3718" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["code"].Value.ToString()));

            // Clears the shared fields first, so any values read afterwards can only have come
            // from this Enter.
            accountingMenuList.code = accountingMenuList.title = accountingMenuList.flatStatus = "";
            // Enter copies the picked row's code, title and flat status "3" into the static
            // accountingMenuList fields and closes the menu.
            Invoke(form, "dataGridView2_KeyDown", new KeyEventArgs(Keys.Return));
            Assert.Equal("3718", accountingMenuList.code);
            Assert.Equal("صندوق h3 ب", accountingMenuList.title);
            Assert.Equal("3", accountingMenuList.flatStatus);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ManualFlatMenuOfACashHeadingListsTheCashBoxesBeforeAnythingIsTyped()
        {
            // Heading 10101 is the cash heading, so box 2301 must be listed as soon as the form
            // shows, before any search is typed.
            Database.Run(Database.Catalog, "insert into cash (code, storeCode, titleCash, status) values ('2301', '1', N'صندوق i23', 1)");
            var form = new manualFlatHeaderCodeAccountingMenu { codingAccountingDelegate = "10101" };
            form.Show();
            var grid = Control<DataGridView>(form, "dataGridView2");
            Assert.True(grid.Visible);
            Assert.Contains("2301", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["code"].Value.ToString()));
            form.Close();
        }

        [Fact]
        public void CheckingBeforeProductionWritesTheCostOfRowsInStockAndMarksShortOnes()
        {
            // Commodity 3720 has 10 in stock at cost 1200; commodity 3721 has 1 in stock at cost
            // 500.
            Database.Run(Database.Catalog, "insert into middleCommodityAndRepositoryAndCount (id, storeCode, commodityCode, repositoryCode, remaining, costOf, totalPrice) values (3720, '1', 3720, '3720', 10, 1200, 12000), (3721, '1', 3721, '3720', 1, 500, 500)");
            // The production needs 2.5 of 3720, which stock of 10 covers, and 3 of 3721, which is
            // more than the 1 in stock.
            Database.Run(Database.Catalog, "insert into detailProductionRecent (storeCode, trackingCode, sortTimeStream, repositoryCode, commadityCode, commodityName, counts) values " +
                "('1', '37-prod', '140301010000', '3720', 3720, N'آرد', 2.5), ('1', '37-prod', '140301010000', '3720', 3721, N'شکر', 3)");
            var form = new checkingBeforProductionCommodity { trackingCode = "37-prod" };
            form.Show();
            // The form starts worker Tr while loading; WaitFor returns the texts of all boxes
            // shown until that worker ends.
            var texts = WaitFor(form, "Tr");
            // The single error is the short row. Only the covered row gets costOf 1200 and
            // totalCostOf 2.5 × 1200 = 3000; the short row's cost stays null.
            Assert.Equal(1, form.error);
            Assert.Contains(".لطفاً دقت کنید ! برنامه در بررسی به 1 خطا روبرو شد ", texts);
            Assert.Equal(1200L, Database.Scalar("select costOf from detailProductionRecent where trackingCode = '37-prod' and commadityCode = 3720"));
            Assert.Equal(3000.0, Database.Scalar("select totalCostOf from detailProductionRecent where trackingCode = '37-prod' and commadityCode = 3720"));
            Assert.Equal(DBNull.Value, Database.Scalar("select costOf from detailProductionRecent where trackingCode = '37-prod' and commadityCode = 3721"));
            var rows = Control<DataGridView>(form, "dataGridView1").Rows;
            // The grid rows follow insertion order: the covered row gets a check mark, and the
            // short row gets * and a note in info.
            Assert.Equal("✔️", rows[0].Cells["remainingStatus"].Value);
            Assert.Equal("*", rows[1].Cells["remainingStatus"].Value);
            Assert.Equal("  .مانده موجودی کالا برای تولید منفی شد  ", rows[1].Cells["info"].Value);
            form.Close();
        }

        [Fact]
        public void BuyFactorReportListsTheInvoiceAndPrintsIt()
        {
            // Two lines of one buy invoice. The form's totals are column sums: total 10000 + 3000
            // = 13,000, discount 1,000, carrier 500, tax 900 + 270 = 1,170, toll 100 + 30 = 130,
            // and price 10500 + 3300 = 13,800.
            Database.Run(Database.Catalog, "insert into detileBuyFactor (trackingCode, factorCode, history, commodityCode, commodity, counts, fee, total, discount, carrierPrice, taxPrice, tollPrice, totalPrice, storeCode) values " +
                "('37-buy', '3722', '1403/02/01', 3722, N'کالای خرید الف', 2, 5000, 10000, 1000, 500, 900, 100, 10500, '1'), ('37-buy', '3722', '1403/02/01', 3723, N'کالای خرید ب', 1, 3000, 3000, 0, 0, 270, 30, 3300, '1')");
            // The seller row whose mali code and mobile the printed page must repeat.
            Database.Run(Database.Catalog, "insert into accountSide (storeCode, fullName, maliCode, addriss, mobile, status) values ('1', N'فروشنده h3', '37-mali', N'نشانی', '0912-3700', 1)");
            // Right after the insert, the seller is the row with the largest id in accountSide;
            // tests in the "db" collection do not run in parallel.
            string side = Database.Scalar("select max(id) from accountSide").ToString();
            // Type "0" reads the invoice table; type "1", used in the next test, reads the
            // returned-goods table.
            var form = new detileBuyFactorReport { type = "0", trackingCode = "37-buy", accountSideCode = side, accountSideName = "فروشنده h3" };
            form.Show();
            Assert.Equal(2, Control<DataGridView>(form, "dataGridView1").Rows.Count);
            Assert.Equal("13,000", Control<TextBox>(form, "textBox17").Text);
            Assert.Equal("1,000", Control<TextBox>(form, "textBox1").Text);
            Assert.Equal("500", Control<TextBox>(form, "textBox16").Text);
            Assert.Equal("1,170", Control<TextBox>(form, "textBox15").Text);
            Assert.Equal("130", Control<TextBox>(form, "textBox14").Text);
            Assert.Equal("13,800", Control<TextBox>(form, "textBox13").Text);

            // The page must report two data rows and carry the seller's mali code and mobile next
            // to the form's other fields.
            string page = Print(form);
            Assert.Contains("Data: detileBuyFactor (2 rows)", page);
            Assert.Contains("mobile: 0912-1234", page);
            Assert.Contains("accountsideMaliCode: 37-mali", page);
            Assert.Contains("accountSideMobile: 0912-3700", page);
            form.Close();
        }

        // Clicks "print" and returns the page the FastReport stand-in wrote.
        static string Print(Form form)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");
            // Files already in the folder are listed first so the one new file this click writes
            // can be picked out. Assert.Single fails if the click wrote none or more than one, and
            // GetFiles throws if the folder was never created.
            var before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            Click(form, "button1_Click");
            string file = Assert.Single(Directory.GetFiles(folder).Except(before));
            return File.ReadAllText(file);
        }

        [Fact]
        public void BuyFactorReportOfAReturnListsAndPrintsTheReturnedLines()
        {
            // A single returned line priced 7,700. With type "1" the form changes its title and
            // reads this table, but the printed data band is still named detileBuyFactor.
            Database.Run(Database.Catalog, "insert into detileBuyFactorReturned (trackingCode, factorCode, history, commodityCode, commodity, counts, fee, total, discount, carrierPrice, taxPrice, tollPrice, totalPrice, storeCode) values " +
                "('37-ret', '3724', '1403/02/02', 3724, N'کالای برگشتی h3', 1, 7000, 7000, 0, 0, 630, 70, 7700, '1')");
            var form = new detileBuyFactorReport { type = "1", trackingCode = "37-ret" };
            form.Show();
            Assert.Equal("جزئیات برگشت از فاکتور خرید", form.Text);
            Assert.Equal("7,700", Control<TextBox>(form, "textBox13").Text);
            string page = Print(form);
            Assert.Contains("Data: detileBuyFactor (1 row)", page);
            Assert.Contains("کالای برگشتی h3", page);
            form.Close();
        }

        [Fact]
        public void CheckStatusRemovedRemovesOnlyTheLastStatusWhileTheTreasuryIsOpen()
        {
            // The check's own statusCode is "3", matching the last of its three status rows below.
            Database.Run(Database.Catalog, "insert into receivedCheckFromAccountSide (storeCode, trackingCode, checkCode, amount, statusCode) values ('1', '37-s1', '37-chk', 9000, '3')");
            Database.Run(Database.Catalog, "insert into checkStatusDetailsRecevid (storeCode, checkCode, trackingCode, actionType, actionTitle) values " +
                "('1', '37-chk', '37-s1', '1', N'دریافت'), ('1', '37-chk', '37-s2', '2', N'واگذاری به بانک'), ('1', '37-chk', '37-s3', '3', N'وصول')");
            // Works as store 37 so that documentsClosed rows left by other tests do not block the
            // delete.
            store.storeCode = Store;
            var form = new checkStatusRemoved { checkCode = "37-chk" };
            form.Show();
            var grid = Control<DataGridView>(form, "dataGridView1");
            // The grid's id column numbers the status history 1 to 3 in the order it was recorded.
            Assert.Equal(new object[] { 1, 2, 3 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["id"].Value));
            // With no row picked, the delete is refused.
            Assert.Equal(".لطفاً دقت کنید! رکوردی جهت حذف وضعیت انتخاب نشده است", Click(form, "button1_Click").Last());

            // Row 1 is the middle status, not the last one, so the delete is refused.
            Invoke(form, "dataGridView1_CellMouseClick", Row(1));
            Assert.Equal(".لطفاً دقت کنید! رکوردی انتخابی آخرین وضعیت چک نمی باشد", Click(form, "button1_Click").Last());

            // Row 2 is the last status, but a documentsClosed row for store 37 still blocks the
            // delete, and the count confirms nothing was removed.
            Invoke(form, "dataGridView1_CellMouseClick", Row(2));
            Database.Run(Database.Catalog, "insert into documentsClosed (storeCode, trackingCode) values (@p0, '37-closed')", Store);
            Assert.Equal(".لطفاً دقت کنید!  به دلیل بسته بودن خزانه داری ، حذف وضعیت چک امکان پذیر نمی باشد", Click(form, "button1_Click").Last());
            // Reopening the treasury lets the same selected row be removed on the next click.
            Database.Run(Database.Catalog, "delete from documentsClosed where storeCode = @p0", Store);
            Assert.Equal(3L, Convert.ToInt64(Database.Scalar("select count(*) from checkStatusDetailsRecevid where checkCode = '37-chk'")));

            // The delete removes row 37-s3 from both the table and the grid, and sets the check's
            // statusCode back to "2", the action type of the status that is now last.
            Assert.Equal(".حذف وضعیت چک با موفقیت انجام شد", Click(form, "button1_Click").Last());
            Assert.Equal(2, grid.Rows.Count);
            Assert.Null(Database.Scalar("select id from checkStatusDetailsRecevid where trackingCode = '37-s3'"));
            Assert.Equal("2", Database.Scalar("select statusCode from receivedCheckFromAccountSide where checkCode = '37-chk'"));
            form.Close();
        }

        [Fact]
        public void CheckingBeforeProductionNetsOutTheEditedCountsAndFindsUncostedRecords()
        {
            // Commodity 3726 has 1 in stock at cost 800.
            Database.Run(Database.Catalog, "insert into middleCommodityAndRepositoryAndCount (id, storeCode, commodityCode, repositoryCode, remaining, costOf, totalPrice) values (3726, '1', 3726, '3726', 1, 800, 800)");
            // The edited production asks for 3 of 3726, while the saved detailProduction row below
            // holds 2.
            Database.Run(Database.Catalog, "insert into detailProductionRecent (storeCode, trackingCode, sortTimeStream, repositoryCode, commadityCode, commodityName, counts) values ('1', '37-prod2', '140302010000', '3726', 3726, N'نمک', 3)");
            Database.Run(Database.Catalog, "insert into detailProduction (id, storeCode, trackingCode, sortTimeStream, repositoryCode, commadityCode, commodityName, counts) values (3726, '1', '37-prod2', '140302010000', '3726', 3726, N'نمک', 2)");
            // An earlier cost record for 3726 with costOF 0, which the check counts as one
            // uncosted row.
            Database.Run(Database.Catalog, "insert into costOfCommodity (storeCode, repository, Commodity, sortTimeStream, trackingCode, history, counts, fee, costOF) values ('1', '3726', 3726, '140301010000', '3726', '1403/01/01', 1, 0, 0)");
            // status and editStatus set to "1" make this an edit of a saved production, not a new
            // one.
            var form = new checkingBeforProductionCommodity { trackingCode = "37-prod2", status = "1", editStatus = "1" };
            form.Show();
            WaitFor(form, "Tr");
            // Stock 1 covers the 3 - 2 more that the edit needs, but an earlier record is uncosted.
            Assert.Equal(1, form.error);
            // The stock mark is a check while the cost mark is *, and the info counts one uncosted
            // row. totalCostOf is still written as 3 × 800 = 2400.
            var row = Control<DataGridView>(form, "dataGridView1").Rows[0];
            Assert.Equal("✔️", row.Cells["remainingStatus"].Value);
            Assert.Equal("*", row.Cells["costOfStatus"].Value);
            Assert.Contains("تعداد 1 ردیف برای کالای فوق بهایابی نشده است", row.Cells["info"].Value.ToString());
            Assert.Equal(2400.0, Database.Scalar("select totalCostOf from detailProductionRecent where trackingCode = '37-prod2'"));
            form.Close();

            // Giving the earlier record a cost of 750 clears the only error, so a new form
            // finishes with the success message and error 0.
            Database.Run(Database.Catalog, "update costOfCommodity set costOF = 750 where Commodity = 3726");
            form = new checkingBeforProductionCommodity { trackingCode = "37-prod2", status = "1", editStatus = "1" };
            form.Show();
            Assert.Contains(" .بررسی موجودی و بهایابی با موفقیت انجام شد", WaitFor(form, "Tr"));
            Assert.Equal(0, form.error);
            // The form closes itself after success; DoEvents lets that close be processed before
            // IsDisposed is read.
            Application.DoEvents();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ImportCommodityFromExcelLoadsChecksAndSavesTheSheetAndRefusesNamesAlreadySaved()
        {
            // A unique temporary path keeps runs from colliding; the file is deleted at the end of
            // the test.
            string file = Path.Combine(Path.GetTempPath(), "h3-goods-" + Guid.NewGuid().ToString("N") + ".xlsx");
            // Excel automation writes a header row and two goods rows; the second goods row has
            // fewer cells, so its remaining columns stay empty.
            var book = new Microsoft.Office.Interop.Excel.Application().Workbooks.Add(Type.Missing);
            var sheet = book.ActiveSheet;
            object[][] cells =
            {
                new object[] { "ردیف", "کد فرعی", "نام کالا", "مشخصات فنی 1", "مشخصات فنی 2", "بارکد 1", "بارکد 2", "بارکد 3", "بارکد 4", "بارکد 5", "قیمت فروش اول", "قیمت فروش دوم", "قیمت فروش سوم", "تخفیف اول" },
                new object[] { 1, "3730", "کالای اکسل h3 یک", "", "", "37301", "", "", "", "", 12000, "", "", 500 },
                new object[] { 2, "3731", "کالای اکسل h3 دو", "سفید", "", "", "", "", "", "", 8000, 7500 },
            };
            // Excel cells are 1-based, hence r + 1 and c + 1.
            for (int r = 0; r < cells.Length; r++)
                for (int c = 0; c < cells[r].Length; c++)
                    sheet.Cells[r + 1, c + 1] = cells[r][c];
            // Closing with true saves the workbook to the given path before ClosedXML reopens it.
            book.Close(true, file, Type.Missing);
            // The first price is shown with thousands separators.
            using (var xl = new ClosedXML.Excel.XLWorkbook(file))
            {
                // Row 2, column 11 holds 12000, the first sale price of the first goods row.
                xl.Worksheet(1).Cell(2, 11).Style.NumberFormat.Format = "#,##0";
                xl.Save();
            }

            var form = new importCommodityFromExcel();
            form.Show();
            Control<TextBox>(form, "textBox1").Text = file;
            // button2 loads the file on worker Tr, and both goods rows reach the grid.
            Assert.Contains(".بارگذاری فایل اکسل  با موفقیت انجام شد", WaitFor(form, "Tr", "button2_Click"));
            Assert.Equal(2, Control<DataGridView>(form, "dataGridView1").Rows.Count);
            // button5 checks the rows within the sheet and button6 checks them against the
            // database; only after both pass is the save button, button7, enabled.
            Assert.Equal(".بررسی کالا در فایل اکسل  با موفقیت انجام شد", Click(form, "button5_Click").Last());
            Assert.Equal(".بررسی کالا در دیتابیس با موفقیت انجام شد", Click(form, "button6_Click").Last());
            Assert.True(Control<Button>(form, "button7").Enabled);
            // Another load is checked again before it can be saved.
            WaitFor(form, "Tr", "button2_Click");
            // Reloading disables saving again until both checks have run once more.
            Assert.False(Control<Button>(form, "button7").Enabled);
            Click(form, "button5_Click");
            Click(form, "button6_Click");
            // Saving runs on a second worker field, Tr2, and reports success when it ends.
            Assert.Contains(".ایجاد کالا با موفقیت انجام شد", WaitFor(form, "Tr2", "button7_Click"));

            // The first good's generated code is read by name. Each column is then checked against
            // the sheet: subcode, first price 12000 stored as a number despite its #,##0 format,
            // barcode and discount.
            object code = Database.Scalar("select code from commodity where name = N'کالای اکسل h3 یک'");
            Assert.Equal("3730", Database.Scalar("select subcode from commodity where code = @p0", code));
            Assert.Equal(12000L, Database.Scalar("select newPriceOne from commodity where code = @p0", code));
            Assert.Equal("37301", Database.Scalar("select barcodeOne from commodity where code = @p0", code));
            Assert.Equal(500L, Database.Scalar("select discountOne from commodity where code = @p0", code));
            // The second good's second price, 7500, shows that a row with fewer cells still maps
            // its columns by position.
            Assert.Equal(7500L, Database.Scalar("select newPriceTwo from commodity where name = N'کالای اکسل h3 دو'"));
            // The new good is placed in repository "1001".
            Assert.Equal("1001", Database.Scalar("select repositoryCode from middleCommodityAndRepositoryAndCount where commodityCode = @p0", code));

            // Loading the same sheet again makes the database check find both goods, 2 errors. It
            // names the existing code in the first row's status and keeps saving disabled, and the
            // count confirms no duplicate was created.
            WaitFor(form, "Tr", "button2_Click");
            Click(form, "button5_Click");
            Assert.Equal(".لطفاً دقت کنید ! در بررسی به عمل آمده در دیتابیس  2 خطا وجود دارد", Click(form, "button6_Click").Last());
            Assert.Equal("کالای با نام و یا کد فرعی فوق قبلا به شماره کد " + code + " ثبت شده است", Control<DataGridView>(form, "dataGridView1").Rows[0].Cells["status"].Value);
            Assert.False(Control<Button>(form, "button7").Enabled);
            Assert.Equal(1L, Convert.ToInt64(Database.Scalar("select count(*) from commodity where name = N'کالای اکسل h3 یک'")));
            form.Close();
            File.Delete(file);
        }

        // Form1 behind the licence check: a user of this test's own, logged in as the login
        // screen would log them in.
        static Form1 MainWindowFor(string user, params string[] access)
        {
            // Adds the user with username "h3-" plus the code and password "pw", then one active
            // usersAccess row per access code given.
            Database.Run(Database.Catalog, "insert into users (code, storeCode, username, password, fullName, status) values (@p0, '1', @p1, 'pw', N'کاربر h3', 1)", user, "h3-" + user);
            foreach (string code in access)
                Database.Run(Database.Catalog, "insert into usersAccess (userCode, accessCode, status) values (@p0, @p1, 1)", user, code);
            // loginUser must return an empty string, which is the success the test requires before
            // Form1 is built.
            Assert.Equal("", userAccount.loginUser("1", "h3-" + user, "pw"));
            return new Form1();
        }

        [Fact]
        public void Form1OpensAScreenOnlyForAUserWithItsAccessCode()
        {
            var main = MainWindowFor("3740");
            // The finally block disposes the window and calls Database.Login even when an
            // assertion fails.
            try
            {
                // With no access code, the menu item shows only the refusal and opens no screen.
                Assert.Equal(new[] { ".شما اجازه دسترسی به این بخش را ندارید" }, Click(main, "استقرارماندهتنخواهToolStripMenuItem_Click"));
                Assert.Empty(Application.OpenForms.OfType<RegisteringBeginningBalanceAccountsFund>());
                // Granting code 0204 while the window is open is enough: the next click opens the
                // fund screen owned by Form1 and shows no message.
                Database.Run(Database.Catalog, "insert into usersAccess (userCode, accessCode, status) values ('3740', '0204', 1)");
                Assert.Empty(Click(main, "استقرارماندهتنخواهToolStripMenuItem_Click"));
                var screen = Assert.Single(Application.OpenForms.OfType<RegisteringBeginningBalanceAccountsFund>());
                Assert.Same(main, screen.Owner);
                screen.Close();
            }
            finally { main.Dispose(); Database.Login(); }
        }

        [Fact]
        public void Form1ChecksTheEstablishmentDocumentBeforeIssuingOrReturningIt()
        {
            var main = MainWindowFor("3741", "0213", "0214");
            const string issue = "صدورسندحسابداریاستقرارToolStripMenuItem_Click", undo = "برگشتازسندحسابداریاستقرارToolStripMenuItem_Click";
            store.storeCode = Store;
            // Close marks one part as closed for store 37: accountingRecentClosed takes a document
            // code, the other two tables a tracking code. Open deletes every row of that table for
            // the store.
            void Close(string table) => Database.Run(Database.Catalog, "insert into " + table + " (storeCode, " + (table == "accountingRecentClosed" ? "documentCode) values (@p0, 3741)" : "trackingCode) values (@p0, '37-closed')"), Store);
            void Open(string table) => Database.Run(Database.Catalog, "delete from " + table + " where storeCode = @p0", Store);
            string[] closers = { "repositoryClosed", "documentsClosed", "accountingRecentClosed" };
            string[] refusals(string verb) => new[]
            {
                ".لطفاً دقت کنید!  به دلیل بسته بودن انبار " + verb + " سند استقرار امکان پذیر نمی باشد",
                ".لطفاً دقت کنید!  به دلیل بسته بودن اسناد خزانه داری " + verb + " سند استقرار امکان پذیر نمی باشد",
                ".لطفاً دقت کنید!  به دلیل بسته بودن سند های موقت " + verb + " سند استقرار امکان پذیر نمی باشد",
            };
            try
            {
                foreach (string table in closers) Close(table);
                // With no establishment document yet, undo is refused for that reason first, even
                // though all three parts are closed.
                Assert.Equal(new[] { ".لطفاً دقت کنید!  برای استقرا سند حسابداری صادر نشده است" }, Click(main, undo));
                // Issue reports the closed parts in the order of closers. Each pass expects the
                // message for the first table still closed, then opens it.
                for (int i = 0; i < closers.Length; i++)
                {
                    Assert.Equal(new[] { refusals("صدور")[i] }, Click(main, issue));
                    Open(closers[i]);
                }
                // With all three parts open, issue opens the issuance screen, which is closed
                // right away.
                Click(main, issue);
                Assert.Single(Application.OpenForms.OfType<IssuanceOfEstablishmentAccountingDocument>()).Close();

                // Now that an establishment document exists, issue is refused as already done.
                Database.Run(Database.Catalog, "insert into establishmentDocument (storeCode, sortTimeStream) values (@p0, '37-est2')", Store);
                Assert.Equal(new[] { ".لطفاً دقت کنید!  برای استقرار سند حسابداری قبلا صادر شده است" }, Click(main, issue));
                foreach (string table in closers) Close(table);
                // Undo checks the same closings in the same order.
                for (int i = 0; i < closers.Length; i++)
                {
                    Assert.Equal(new[] { refusals("حذف")[i] }, Click(main, undo));
                    Open(closers[i]);
                }
                // With everything open, undo opens the return screen and passes it the document's
                // sortTimeStream.
                Click(main, undo);
                var screen = Assert.Single(Application.OpenForms.OfType<returnedEstablishmentDocuments>());
                Assert.Equal("37-est2", screen.sortTimeStream);
                screen.Close();
            }
            finally
            {
                main.Dispose();
                Database.Login();
            }
        }

        [Fact]
        public void Form1ChangesTheFinancialYearWhenTheUserSaysYes()
        {
            // Adds an extra financial year to the FinancialYears catalog and creates a database
            // for it holding an empty story table, which is read after the switch.
            Database.Run("FinancialYears", "insert into financialAppYears (databaseApp, storeCode, year, name, fromYear, toYear, status) values ('accounting', '1', '1393', N'سال 1393', '1393/01/01', '1393/12/29', 1)");
            Database.Run(null, "CREATE DATABASE [accounting1393]");
            Database.Run("accounting1393", "create table story (code nvarchar(10))");
            // Form1 is built but never shown, so its load does not run and the year grid and combo
            // are filled by hand below.
            var main = new Form1();
            var years = Control<DataGridView>(main, "dataGridView1");
            var combo = Control<ComboBox>(main, "comboBox1");
            try
            {
                // What Form1_Load does after a valid key: list the years and show the current one.
                data.con = new System.Data.SqlClient.SqlConnection(Database.ConnectionString("FinancialYears"));
                // A grid that has not been shown has no binding context; giving it one makes the
                // DataSource create the rows the loop reads.
                years.BindingContext = new BindingContext();
                years.DataSource = data.dAdapter("financialAppYears", "select * from financialAppYears where databaseApp='accounting' order by year");
                foreach (DataGridViewRow row in years.Rows) combo.Items.Add(row.Cells["year"].Value.ToString());
                combo.Text = Database.Year;
                Database.Login();

                // The combo's mouse click handler is called before the pick, in the order a user's
                // click and selection would raise them.
                Invoke(main, "comboBox1_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                combo.SelectedIndex = combo.Items.IndexOf("1393");
                // Answering No keeps the combo text and FinancialYear.CatalogDataBase on the
                // current year.
                Assert.Equal(new[] { "آیا می خواهید سال مالی را تغییر دهید؟" }, Click(main, "comboBox1_SelectionChangeCommitted", DialogResult.No));
                Assert.Equal(Database.Year, combo.Text);
                Assert.Equal(Database.Catalog, FinancialYear.CatalogDataBase);

                combo.SelectedIndex = combo.Items.IndexOf("1393");
                // Answering Yes switches FinancialYear to the new catalog and copies the year's
                // name, start and end from its row into the static fields.
                Assert.Equal(".سال مالی به : 1393 با موفقیت تغییر یافت", Click(main, "comboBox1_SelectionChangeCommitted").Last());
                Assert.Equal("accounting1393", FinancialYear.CatalogDataBase);
                Assert.Equal("1393", FinancialYear.financialYear);
                Assert.Equal("1393/01/01", FinancialYear.beginHistoryOfFinancialYear);
                Assert.Equal("1393/12/29", FinancialYear.endHistoryOffFinancialYear);
                // The story table exists only in the new database, so reading it, empty, shows
                // that data now connects there.
                Assert.Empty(data.dAdapter("h3story", "select * from story").Rows);
            }
            finally
            {
                // Cleanup removes the year row, disposes the window, restores FinancialYear's
                // static fields to the usual catalog and year, and logs in again.
                Database.Run("FinancialYears", "delete from financialAppYears where year = '1393'");
                main.Dispose();
                FinancialYear.CatalogDataBase = Database.Catalog;
                FinancialYear.financialYear = Database.Year;
                FinancialYear.beginHistoryOfFinancialYear = "1403/01/01";
                FinancialYear.endHistoryOffFinancialYear = "1403/12/29";
                Database.Login();
            }
        }
    }
}
