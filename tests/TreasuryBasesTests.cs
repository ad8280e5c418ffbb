/*
 * Drives the treasury base screens through their real forms: cash box, bank, bank account, POS
 * terminal, cheque book, fund, cost centre, customer group and discount. It checks both the rows
 * they write and the pickers that later offer them. Each test inserts the rows it depends on with
 * SQL, opens a form with Open, fills controls found by name through Field, and presses buttons
 * through Click, which returns the texts of the dialogs the click raised. Read checks a saved row
 * as one "|"-joined string, and Pick checks the floating detail accounts picker. WhenShown, set up
 * before a click, works the edit or picker form that the click opens.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using accounting.basicInformation;
using accounting.establishment;
using accounting.establishment.editEstablishment;
using accounting.menu;
using Xunit;

namespace accounting.Tests
{
    // Treasury bases, customer groups and discounts.
    [Collection("db")]
    public class TreasuryBasesTests
    {
        [Fact]
        public void CashBoxIsRegisteredPickedAndEditedThroughEditCash()
        {
            // A cash box is tied to a user, so user 51 is inserted first and chosen in comboBox1
            // by its code.
            Database.Run(Database.Catalog, "insert into users (code, storeCode, username, password, fullName, status) values ('51', '1', 'cashier51', '1', N'صندوقدار', 1)");
            var f = Open<cash>();
            Field<ComboBox>(f, "comboBox1").SelectedValue = "51";
            Field<TextBox>(f, "textBox1").Text = "صندوق اصلی";
            Assert.Equal(new[] { ".ثبت صندوق با موفقیت انجام شده است" }, Click(f, "button1"));
            // titleCash is built from the user's code and fullName, and storeCode and userEntry
            // are both 1.
            Assert.Equal("1|صندوق:51 صندوقدار|صندوق اصلی|True|1", Read("select storeCode, titleCash, info, status, userEntry from cash where code='51'"));
            // On tab 1 of the picker, the new cash box is found by its title and returns its code
            // and title.
            Assert.Equal("51 صندوق:51 صندوقدار", Pick(1, "dataGridView2", "صندوق:51"));

            string[] seen = null;
            // This is set up before the double-click: it records what editCash shows, changes
            // textBox7 to a new description and saves with button2.
            WhenShown<editCash>(e =>
            {
                seen = new[] { e.textBox1.Text, e.textBox2.Text, e.textBox5.Text, e.textBox6.Text, e.textBox4.Text, e.textBox7.Text, e.checkBox1.Checked.ToString() };
                e.textBox7.Text = "صندوق فروش";
                Field<Button>(e, "button2").PerformClick();
            });
            var grid = Field<DataGridView>(f, "dataGridView1");
            // The grid's double-click handler is called directly with a left double-click on the
            // cash box's row; it opens editCash, which the timer above then works.
            Dialogs.Run(() => Call(f, "dataGridView1_CellMouseDoubleClick", grid, RowArgs(RowOf(grid, "code", "51"))));
            Assert.Equal(new[] { "1", "فروشگاه نمونه", "51", "صندوقدار", "صندوق:51 صندوقدار", "صندوق اصلی", "True" }, seen);
            Assert.Equal("صندوق فروش", Read("select info from cash where code='51'"));
            // The grid row is updated as well as the table.
            Assert.Equal("صندوق فروش", grid.Rows[RowOf(grid, "code", "51")].Cells["info"].Value);
            f.Close();
        }

        [Fact]
        public void BankIsRegisteredAndNextCodeProposed()
        {
            var f = Open<bank>();
            Field<TextBox>(f, "textBox1").Text = "95";
            Field<TextBox>(f, "textBox2").Text = "بانک آزمون";
            Assert.Equal(new[] { ".ثبت بانک با موفقیت انجام شده است" }, Click(f, "button1"));
            Assert.Equal("1|بانک آزمون|True|1", Read("select storeCode, titleBank, status, userEntry from bank where code='95'"));
            // After code 95 is saved, the code box is left showing 96, the next code.
            Assert.Equal("96", Field<TextBox>(f, "textBox1").Text);
            f.Close();
        }

        [Fact]
        public void BankAccountIsRegisteredAndPicked()
        {
            Database.Run(Database.Catalog, "insert into bank (code, storeCode, titleBank, status) values ('91', '1', N'بانک حساب', 1)");
            var f = Open<declaerBankAccount>();
            Field<TextBox>(f, "textBox1").Text = "91";
            Field<ComboBox>(f, "comboBox1").SelectedValue = "91";
            Field<TextBox>(f, "textBox2").Text = "1234-5678";
            Assert.Equal(new[] { ".ثبت حساب بانکی با موفقیت انجام شده است" }, Click(f, "button1"));
            // titleAccountBankNumber joins the bank's title and the account number with a space.
            Assert.Equal("1|91|1234-5678|بانک حساب 1234-5678|True", Read("select storeCode, bankCode, accountNumber, titleAccountBankNumber, status from declareBankAccount where code='91'"));
            // Tab 2 of the picker is searched by the account number.
            Assert.Equal("91 بانک حساب 1234-5678", Pick(2, "dataGridView3", "1234-5678"));
            f.Close();
        }

        [Fact]
        public void PosTerminalIsRegistered()
        {
            Database.Run(Database.Catalog, "insert into declareBankAccount (code, storeCode, titleAccountBankNumber, status) values ('92', '1', N'حساب پایانه', 1)");
            var f = Open<declarePOS>();
            Field<TextBox>(f, "textBox1").Text = "92";
            Field<ComboBox>(f, "comboBox1").SelectedValue = "92";
            Field<TextBox>(f, "textBox2").Text = "پایانه صندوق یک";
            Assert.Equal(new[] { ".ثبت پایانه با موفقیت انجام شده است" }, Click(f, "button1"));
            // The terminal records the bank account chosen in comboBox1.
            Assert.Equal("1|پایانه صندوق یک|92|True", Read("select storeCode, titlePOS, bankAccountCode, status from declarePOS where code='92'"));
            f.Close();
        }

        [Fact]
        public void ChequeBookIsRegistered()
        {
            Database.Run(Database.Catalog, "insert into declareBankAccount (code, storeCode, titleAccountBankNumber, status) values ('93', '1', N'حساب چک', 1)");
            var f = Open<declareCheck>();
            Field<TextBox>(f, "textBox1").Text = "93";
            Field<ComboBox>(f, "comboBox1").SelectedValue = "93";
            Field<TextBox>(f, "textBox2").Text = "100001";
            Field<TextBox>(f, "textBox3").Text = "100050";
            Assert.Equal(new[] { ".ثبت دسته چک با موفقیت انجام شده است" }, Click(f, "button1"));
            // The cheque book keeps its serial range of 100001 to 100050.
            Assert.Equal("1|93|100001|100050|True", Read("select storeCode, bankAccountCode, fromSerial, toSerial, status from declareCheck where code='93'"));
            f.Close();
        }

        [Fact]
        public void FundIsRegisteredAndPickedByBothPickers()
        {
            var f = Open<fund>();
            Field<TextBox>(f, "textBox1").Text = "94";
            Field<TextBox>(f, "textBox2").Text = "تنخواه کارگاه";
            Assert.Equal(new[] { ".ثبت تنخواه با موفقیت انجام شده است" }, Click(f, "button1"));
            Assert.Equal("1|تنخواه کارگاه|True|1", Read("select storeCode, titleFund, status, userEntry from fund where code='94'"));
            // Tab 4 of the picker finds the fund by part of its title.
            Assert.Equal("94 تنخواه کارگاه", Pick(4, "dataGridView5", "کارگاه"));
            f.Close();

            // The opening-balance screen of the first commit opens fundMenu from its "..." button.
            var r = new RegisteringBeginningBalanceAccountsFund();
            // The form is shown inside Dialogs.Run, like the clicks, so any dialog raised while it
            // loads is handled there.
            Dialogs.Run(() => { r.Show(); Application.DoEvents(); });
            // This timer works the picker that button6 opens: it filters by a word of the fund's
            // title and double-clicks the first row.
            WhenShown<fundMenu>(m =>
            {
                Field<TextBox>(m, "textBox1").Text = "کارگاه";
                Call(m, "dataGridView1_CellMouseDoubleClick", Field<DataGridView>(m, "dataGridView1"), RowArgs(0));
            });
            // The click comes after WhenShown because the timer fires from inside the picker's
            // modal loop.
            Field<Button>(r, "button6").PerformClick();
            // The chosen fund's code and title land in textBox12 and textBox13.
            Assert.Equal("94", Field<TextBox>(r, "textBox12").Text);
            Assert.Equal("تنخواه کارگاه", Field<TextBox>(r, "textBox13").Text);
            r.Close();
        }

        [Fact]
        public void CostCentreIsRegisteredAndPicked()
        {
            var f = Open<cost>();
            Field<TextBox>(f, "textBox1").Text = "97";
            Field<TextBox>(f, "textBox2").Text = "هزینه حمل";
            Assert.Equal(new[] { ".ثبت مرکز هزینه با موفقیت انجام شده است" }, Click(f, "button1"));
            Assert.Equal("1|هزینه حمل|True|1", Read("select storeCode, titleCost, status, userEntry from cost where code='97'"));
            // Tab 3 of the picker holds cost centres.
            Assert.Equal("97 هزینه حمل", Pick(3, "dataGridView4", "حمل"));
            f.Close();
        }

        [Fact]
        public void CustomerGroupIsRegistered()
        {
            var f = Open<decalerCustomersGroup>();
            Field<TextBox>(f, "textBox1").Text = "98";
            Field<TextBox>(f, "textBox2").Text = "مشتریان عمده";
            Assert.Equal(new[] { ".ثبت گروه مشتری با موفقیت انجام شده است" }, Click(f, "button1"));
            // The customer group is stored in customersGroup under the code typed.
            Assert.Equal("1|مشتریان عمده|True|1", Read("select storeCode, title, status, userEntry from customersGroup where code='98'"));
            f.Close();
        }

        [Fact]
        public void DiscountGroupIsRegistered()
        {
            Database.Run(Database.Catalog, "insert into customersGroup (code, storeCode, title, status) values ('99', '1', N'همکاران', 1)");
            var f = Open<declareDiscount>();
            Field<TextBox>(f, "textBox1").Text = "99";
            // The discount group belongs to customer group 99, which was inserted above.
            Field<ComboBox>(f, "comboBox1").SelectedValue = "99";
            Field<TextBox>(f, "textBox2").Text = "تخفیف همکار";
            Field<TextBox>(f, "textBox4").Text = "12.5";
            Assert.Equal(new[] { ".ثبت گروه تخفیف با موفقیت انجام شده است" }, Click(f, "button1"));
            // discountPercent keeps its fraction, and Read formats it with the invariant culture,
            // giving 12.5 with a dot.
            Assert.Equal("1|تخفیف همکار|99|12.5|True", Read("select storeCode, title, groupCustomerCode, discountPercent, status from discount where code='99'"));
            f.Close();
        }

        [Fact]
        public void DiscountGroupIsAllocatedToSelectedGoods()
        {
            Database.Run(Database.Catalog, "insert into discount (code, storeCode, title, groupCustomerCode, discountPercent, status) values ('89', '1', N'تخفیف کالا', '99', 5, 1)");
            // Three goods are inserted, and the allocation below selects only the first and the
            // last.
            foreach (int code in new[] { 951, 952, 953 })
                Database.Run(Database.Catalog, "insert into commodity (code, storeCode, name, taxStatusSale, tollStatusSale, taxStatusBuy, tollStatusBuy, salable, status) values (@p0, '1', @p1, 0, 0, 0, 0, 1, 1)", code, "کالای تخفیف " + code);
            var f = Open<listOfDiscountForAllocation>();
            var grid = Field<DataGridView>(f, "dataGridView1");
            Field<ComboBox>(f, "comboBox1").SelectedValue = "89";
            // The selection is cleared first so that only rows 951 and 953 are selected when
            // button1 allocates.
            grid.ClearSelection();
            grid.Rows[RowOf(grid, "code", "951")].Selected = true;
            grid.Rows[RowOf(grid, "code", "953")].Selected = true;
            Assert.Equal(new[] { ".تخصیص تخفیف به کالا با موفقیت انجام شده است" }, Click(f, "button1"));
            // Goods 952 was not selected, so its discountCode stays null and Read shows it as
            // empty between the two 89s.
            Assert.Equal("89||89", Read("select (select discountCode from commodity where code=951), (select discountCode from commodity where code=952), (select discountCode from commodity where code=953)"));
            // The open grid shows the discount's title on an allocated row.
            Assert.Equal("تخفیف کالا", grid.Rows[RowOf(grid, "code", "951")].Cells["discountTitle"].Value);
            f.Close();
        }

        [Fact]
        public void FundOpeningBalancesAreEditedOnlyWhileNoDocumentIsIssued()
        {
            // An opening balance of 5000 is stored for fund F951.
            Database.Run(Database.Catalog, "insert into RegisteringBeginningBalanceAccountsFund (id, storeCode, detailCode, FundCode, FundName, documentType, amount, info) values (951, '1', 1, 'F951', N'تنخواه انبار', N'بدهکار', 5000, N'')");
            // status "0" means no opening document has been issued, so a double-click opens the
            // edit form.
            var list = new listOfBeginningBalanceAccountsFund { status = "0" };
            list.Show();
            Application.DoEvents();
            var grid = Field<DataGridView>(list, "dataGridView1");
            string seen = null;
            WhenShown<editRegisteringBeginningBalanceAccountsFund>(e =>
            {
                // The edit form shows the amount with a thousands separator, so 5000 appears as
                // 5,000.
                seen = e.textBox12.Text + "|" + e.textBox13.Text + "|" + e.comboBox1.Text + "|" + e.textBox14.Text;
                e.textBox14.Text = "7000";
                // button9 saves the new amount of 7000.
                Field<Button>(e, "button9").PerformClick();
            });
            Dialogs.Run(() => Call(list, "dataGridView1_CellMouseDoubleClick", grid, RowArgs(RowOf(grid, "FundCode", "F951"))));
            Assert.Equal("F951|تنخواه انبار|بدهکار|5,000", seen);
            Assert.Equal("7000", Read("select amount from RegisteringBeginningBalanceAccountsFund where FundCode='F951'"));
            // The grid cell holds the saved amount as a long and is updated in place.
            Assert.Equal(7000L, grid.Rows[RowOf(grid, "FundCode", "F951")].Cells["amount"].Value);
            list.Close();

            // Once the opening document is issued (status "1") a double-click only explains why.
            list = new listOfBeginningBalanceAccountsFund { status = "1" };
            list.Show();
            Application.DoEvents();
            grid = Field<DataGridView>(list, "dataGridView1");
            // With status "1", the double-click yields exactly one message and opens no edit form.
            var texts = Dialogs.Run(() => Call(list, "dataGridView1_CellMouseDoubleClick", grid, RowArgs(RowOf(grid, "FundCode", "F951"))));
            Assert.Contains("قبلا سند حسابداری صادر شده است", texts.Single());
            Assert.Empty(Application.OpenForms.OfType<editRegisteringBeginningBalanceAccountsFund>());
            list.Close();
        }

        [Fact]
        public void EmptyFieldsAndDuplicateCodesAreRefused()
        {
            // These code-80 rows serve only as the choices the fills select in comboBox1; Refuses
            // saves under code 81.
            Database.Run(Database.Catalog, "insert into bank (code, storeCode, titleBank, status) values ('80', '1', N'بانک تکرار', 1)");
            Database.Run(Database.Catalog, "insert into declareBankAccount (code, storeCode, titleAccountBankNumber, status) values ('80', '1', N'حساب تکرار', 1)");
            Database.Run(Database.Catalog, "insert into customersGroup (code, storeCode, title, status) values ('80', '1', N'گروه تکرار', 1)");
            // Each lambda fills every field except the code for its form, and Refuses calls it
            // again before each save attempt.
            Refuses<bank>(f => Field<TextBox>(f, "textBox2").Text = "بانک دوم");
            Refuses<fund>(f => Field<TextBox>(f, "textBox2").Text = "تنخواه دوم");
            Refuses<cost>(f => Field<TextBox>(f, "textBox2").Text = "هزینه دوم");
            Refuses<decalerCustomersGroup>(f => Field<TextBox>(f, "textBox2").Text = "گروه دوم");
            Refuses<declaerBankAccount>(f => { Field<ComboBox>(f, "comboBox1").SelectedValue = "80"; Field<TextBox>(f, "textBox2").Text = "999"; });
            Refuses<declarePOS>(f => { Field<ComboBox>(f, "comboBox1").SelectedValue = "80"; Field<TextBox>(f, "textBox2").Text = "پایانه دوم"; });
            Refuses<declareCheck>(f => { Field<ComboBox>(f, "comboBox1").SelectedValue = "80"; Field<TextBox>(f, "textBox2").Text = "1"; Field<TextBox>(f, "textBox3").Text = "25"; });
            Refuses<declareDiscount>(f => { Field<ComboBox>(f, "comboBox1").SelectedValue = "80"; Field<TextBox>(f, "textBox2").Text = "تخفیف دوم"; Field<TextBox>(f, "textBox4").Text = "10"; });

            // A cash box is the user's: no user chosen, or a user who has one already, is refused.
            Database.Run(Database.Catalog, "insert into users (code, storeCode, username, password, fullName, status) values ('81', '1', 'cashier81', '1', N'صندوقدار دوم', 1)");
            var c = Open<cash>();
            // With no user chosen, the save is refused as incomplete.
            Assert.Contains("تکمیل نشده", Click(c, "button1").Single());
            Field<ComboBox>(c, "comboBox1").SelectedValue = "81";
            Click(c, "button1");
            Field<ComboBox>(c, "comboBox1").SelectedValue = "81";
            // User 81 gets a cash box on the first save; choosing the same user again is refused,
            // and only one row with code 81 remains.
            Assert.Contains("قبلاً صندوق ثبت شده", Click(c, "button1").Single());
            Assert.Equal(1L, Convert.ToInt64(Database.Scalar("select count(*) from cash where code='81'")));
            c.Close();
        }

        [Fact]
        public void ChequeRangeDiscountPercentAndAllocationChoicesAreChecked()
        {
            Database.Run(Database.Catalog, "insert into declareBankAccount (code, storeCode, titleAccountBankNumber, status) values ('82', '1', N'حساب بازه', 1)");
            var check = Open<declareCheck>();
            Field<TextBox>(check, "textBox1").Text = "82";
            Field<ComboBox>(check, "comboBox1").SelectedValue = "82";
            Field<TextBox>(check, "textBox2").Text = "500";
            Field<TextBox>(check, "textBox3").Text = "400";
            // A range running from 500 down to 400 is refused.
            Assert.Contains("کوچکتر است", Click(check, "button1").Single());
            check.Close();

            Database.Run(Database.Catalog, "insert into customersGroup (code, storeCode, title, status) values ('82', '1', N'گروه درصد', 1)");
            var discount = Open<declareDiscount>();
            Field<TextBox>(discount, "textBox1").Text = "82";
            Field<ComboBox>(discount, "comboBox1").SelectedValue = "82";
            Field<TextBox>(discount, "textBox2").Text = "تخفیف نادرست";
            // A percent of 0, of 150 and a non-numeric word are each refused with the same
            // message.
            foreach (string percent in new[] { "0", "150", "ده" })
            {
                Field<TextBox>(discount, "textBox4").Text = percent;
                Assert.Contains("درصد تخفیف باید", Click(discount, "button1").Single());
            }
            discount.Close();

            var allocation = Open<listOfDiscountForAllocation>();
            // Saving an allocation with nothing chosen is refused.
            Assert.Contains("انتخاب کنید", Click(allocation, "button1").Single());
            allocation.Close();
            // Nothing with code 82 reached either table.
            Assert.Null(Database.Scalar("select code from declareCheck where code='82'"));
            Assert.Null(Database.Scalar("select code from discount where code='82'"));
        }

        // Empty required fields, then a first save, then the same code again: only the save passes.
        static void Refuses<T>(Action<T> fill) where T : Form, new()
        {
            var f = Open<T>();
            Field<TextBox>(f, "textBox1").Text = "81";
            // A code alone, with the other fields empty, is refused as incomplete.
            Assert.Contains("تکمیل نشده", Click(f, "button1").Single());
            Field<TextBox>(f, "textBox1").Text = "";
            // Then the other fields are filled with the code emptied, which is refused as well.
            fill(f);
            Assert.Contains("تکمیل نشده", Click(f, "button1").Single());
            Field<TextBox>(f, "textBox1").Text = "81";
            fill(f);
            // With both the code and the fields, the first save succeeds.
            Assert.Contains("موفقیت", Click(f, "button1").Single());
            Field<TextBox>(f, "textBox1").Text = "81";
            fill(f);
            // The code and fields are typed again, and saving code 81 a second time is refused as
            // already registered.
            Assert.Contains("قبلاً ثبت شده", Click(f, "button1").Single());
            f.Close();
        }

        static T Open<T>() where T : Form, new()
        {
            var f = new T();
            // Show followed by DoEvents lets the form's Load handlers run before the test reads or
            // sets its controls.
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Controls are found by name through Dialogs.Field, the same lookup the other helpers use.
        /// </summary>
        static T Field<T>(object owner, string name) => Dialogs.Field<T>(owner, name);

        /// <summary>
        /// Returns the texts of the dialogs raised while the button's click ran.
        /// </summary>
        static List<string> Click(Form f, string button) => Dialogs.Run(() => Field<Button>(f, button).PerformClick());

        static void Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);

        static DataGridViewCellMouseEventArgs RowArgs(int row) =>
            new DataGridViewCellMouseEventArgs(0, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));

        static int RowOf(DataGridView grid, string column, string value) =>
            grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value).Index;

        // Opens the first commit's picker of floating detail accounts on one tab, searches, and
        // picks the first row; returns "code title".
        static string Pick(int tab, string grid, string search)
        {
            // code and title are static, so they are cleared first; otherwise a picker that sets
            // nothing would return the previous pick.
            accountingMenuList.code = accountingMenuList.title = "";
            var menu = Open<manualFlatHeaderCodeAccountingMenu>();
            Field<TabControl>(menu, "tabControl1").SelectedIndex = tab;
            Field<TextBox>(menu, "textBox1").Text = search;
            // Double-clicking the first row of the filtered grid makes the picker set code and
            // title, giving for example "97 هزینه حمل".
            Call(menu, grid + "_CellMouseDoubleClick", Field<DataGridView>(menu, grid), RowArgs(0));
            return accountingMenuList.code + " " + accountingMenuList.title;
        }

        // Runs action on the first visible form of type T, from inside the modal loop that shows it.
        static void WhenShown<T>(Action<T> action) where T : Form
        {
            // A WinForms timer ticks on the UI thread, so it keeps running while a modal dialog's
            // loop pumps messages; every 50 ms it looks for a visible form of type T.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (form == null) return;
                // The timer is disposed before action runs, so a later tick cannot start action
                // again while action's own button click is still pumping messages. If no such form
                // ever shows, the timer keeps ticking.
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        // The first row of a query, its values joined with "|".
        static string Read(string sql)
        {
            // Read opens its own connection to the test catalog and closes it when done.
            using (var con = new SqlConnection(Database.ConnectionString(Database.Catalog)))
            using (var com = new SqlCommand(sql, con))
            {
                con.Open();
                using (var reader = com.ExecuteReader())
                {
                    // The query must return at least one row.
                    Assert.True(reader.Read());
                    // Values use the invariant culture, so bit columns read as True or False and
                    // nulls as empty, as in "89||89".
                    return string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture)));
                }
            }
        }
    }
}
