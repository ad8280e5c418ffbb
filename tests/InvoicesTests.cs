/*
 * Runs purchase, sale, return and pro-forma invoices through the operations screens and checks the
 * stock in warehouse 8101, the accounting document grouped by heading, and the invoice rows. The
 * constructor seeds the warehouse, one party and the two goods once per run, and Buy is the
 * purchase most tests start from. Because tests share the database, stock is mostly compared with
 * a value read earlier in the same test. Ui supplies Open, Put, Field, Click and the grid helpers,
 * and Dialogs.Run collects the message boxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using accounting.basicInformation;
using accounting.operations;
using accounting.reports;
using Xunit;
using static accounting.Tests.Ui;

namespace accounting.Tests
{
    // Goods purchase and sale invoices, continuing, returns and pro-formas, through the
    // screens. Goods 8101 (taxed on purchase, 9%) and 8102 (barcode 8102001), warehouse 8101.
    [Collection("db")]
    public class InvoicesTests
    {
        /// <summary>
        /// Id of the seeded invoice party. It is static so it outlives the new instance xUnit makes
        /// for each test, and it is non-zero once seeding has run.
        /// </summary>
        static int party;

        public InvoicesTests()
        {
            // Seeds only on the first construction in the run; later instances return here so
            // fixtures are not inserted twice.
            if (party != 0) return;
            Database.Run(Database.Catalog, "insert into repository (code, storeCode, title, status) values ('8101', '1', N'انبار فاکتورها', 1)");
            Database.Run(Database.Catalog, "insert into accountSide (storeCode, type, fullName, status) values ('1', '1', N'طرف فاکتورها', 1)");
            // Taken as the highest id right after the insert, which is the new party's id when
            // nothing else inserts in between.
            party = Convert.ToInt32(Database.Scalar("select max(id) from accountSide"));
            // 8101 gets taxStatusBuy 1 and no barcode; 8102 gets barcode 8102001 and no purchase
            // tax. Both have tax rate 9, price 15000 and ratio 1.
            foreach (var g in new[] { new object[] { 8101, "کالای الف", "", 1 }, new object[] { 8102, "کالای ب", "8102001", 0 } })
                Database.Run(Database.Catalog, "insert into commodity (code, storeCode, name, kind, RatioKinds, newPriceOne, taxRate, tollRate, barcodeOne, taxStatusSale, tollStatusSale, taxStatusBuy, tollStatusBuy, salable, status) values (@p0, '1', @p1, N'عدد', 1, 15000, 9, 0, @p2, 0, 0, @p3, 0, 1, 1)", g);
        }

        /// <summary>
        /// Sums remaining over every stock row of the goods in warehouse 8101, giving 0 when there
        /// are none.
        /// </summary>
        static double Stock(int goods) => Convert.ToDouble(Database.Scalar("select coalesce(sum(remaining),0) from middleCommodityAndRepositoryAndCount where repositoryCode='8101' and commodityCode=@p0", goods));

        // The latest invoice of the type, by id.
        internal static string Tracking(string type) => (string)Database.Scalar("select trackingCode from factors where id=(select max(id) from factors where type=@p0)", type);

        // The invoice's document: "debtor|creditor" of each heading, in heading order.
        static string[] Document(string trackingCode) =>
            Read("select headingCode, sum(debtor), sum(creditor) from detailDocumentAccounting where trackingCode=@p0 group by headingCode order by headingCode", trackingCode);

        /// <summary>
        /// Opens an invoice form with party, party name, warehouse 8101 and a date filled in; the
        /// parameter shadows the static field, hence the class-qualified fallback.
        /// </summary>
        internal static T Header<T>(string party = null) where T : factorForm, new()
        {
            var form = Open<T>();
            Put(form, "textBox1", (party ?? InvoicesTests.party.ToString()));
            Put(form, "textBox2", "طرف فاکتورها");
            Field<ComboBox>(form, "comboBox1").SelectedValue = "8101";
            Put(form, "textBox3", "1403/05/10");
            return form;
        }

        internal static void Line(factorForm form, string goods, string counts, string fee = null, string carrier = null)
        {
            // find takes a code or a barcode, such as 8102's 8102001; its message boxes are
            // collected so a lookup cannot block.
            Dialogs.Run(() => Call(form, "find", goods));
            // textBox8 is the count, textBox10 the fee and textBox12 the carrier. Without a fee
            // the form's own price stays, e.g. 15000 on sales. button3 adds the line.
            Put(form, "textBox8", counts);
            if (fee != null) Put(form, "textBox10", fee);
            if (carrier != null) Put(form, "textBox12", carrier);
            Click(form, "button3");
        }

        /// <summary>
        /// Saves a purchase of the given count of 8101 at fee 1000 with carrier 500 plus 5 of 8102
        /// at 2000, then returns the newest buy tracking code.
        /// </summary>
        internal static string Buy(string counts)
        {
            var form = Header<entryBuyCommadity>();
            Line(form, "8101", counts, "1000", "500");
            Line(form, "8102001", "5", "2000");
            Assert.Contains("با موفقیت ثبت شد", Click(form, "button5").Single());
            form.Close();
            return Tracking("buy");
        }

        [Fact]
        public void ScreensOpenFromMenuAndToolbar()
        {
            // Handler name, code and expected form type, in threes; the last entry has an empty
            // code.
            OpensFromMenu(
                "ثبتفروشToolStripMenuItem_Click", "0501", typeof(sellingFactor),
                "toolStripButton12_Click", "0501", typeof(sellingFactor),
                "ثبتخریدToolStripMenuItem_Click", "0502", typeof(entryBuyCommadity),
                "toolStripButton13_Click", "0502", typeof(entryBuyCommadity),
                "ادامهثبتخریدToolStripMenuItem_Click", "0506", typeof(continueFactoryBuying),
                "ادامهثبتفروشToolStripMenuItem_Click", "0505", typeof(continueFactorSales),
                "صدورپیشفاکتورToolStripMenuItem_Click", "0511", typeof(preInvoice),
                "قطعیکردنپیشفاکتورToolStripMenuItem_Click", "0512", typeof(finalizingTheInvoice),
                "ثبتبرکشتازفروشToolStripMenuItem_Click", "0509", typeof(returnFromSale),
                "ثبتبرگشتازخریدToolStripMenuItem_Click", "0510", typeof(returnFormShopping),
                "برگشتازقطعیپیشفاکتورToolStripMenuItem_Click", "", typeof(listOfPerInvoicForReturnedFromFinalizing));
        }

        [Fact]
        public void PurchaseOfTwoGoodsRaisesStockPostsAndShowsInDetileBuyFactorReport()
        {
            double a = Stock(8101), b = Stock(8102);
            string tc = Buy("10");
            Assert.Equal(a + 10, Stock(8101));
            Assert.Equal(b + 5, Stock(8102));
            // 10 × 1000 + carrier 500 + 5 × 2000 into inventory, 9% tax on the first, to the supplier.
            Assert.Equal(new[] { "10301|20500|0", "20101|0|21400", "20201|900|0" }, Document(tc));

            // Type "0" with the tracking code opens the purchase detail report for this invoice,
            // whose total is the 21,400 supplier figure.
            var report = new detileBuyFactorReport { type = "0", trackingCode = tc };
            report.Show();
            Assert.Equal(new[] { "8101", "8102" }, Column(report, "dataGridView1", "commodityCode"));
            Assert.Equal("21,400", Field<TextBox>(report, "textBox13").Text);
            // button1 must show no message box.
            Assert.Empty(Click(report, "button1"));
            string[] seen = null;
            // Double-clicking the 8101 row opens its line detail. Expected: 10 × 1000 = 10000,
            // carrier 500, tax 900 (9% of 10000, carrier excluded), cost 10500, and 1050 per unit.
            WhenShown<detileUltimateBuyFactor>(d => { seen = Column(d, "dataGridView1", "amount"); d.Close(); });
            DoubleClick(report, "dataGridView1", "commodityCode", "8101");
            Assert.Equal(new[] { "10", "1000", "10000", "0", "500", "900", "0", "10500", "1050", "0" }, seen);
            report.Close();
        }

        [Fact]
        public void SaleKeptUnfinishedIsContinuedLowersStockOpensReceiptAndIsReturned()
        {
            Buy("10");
            double before = Stock(8101);
            var form = Header<sellingFactor>();
            Line(form, "8101", "3");
            // button6 keeps the sale unfinished, and the checks below show no stock change and no
            // document lines until it is completed.
            Assert.Contains("موقت", Click(form, "button6").Single());
            form.Close();
            string tc = Tracking("sale");
            Assert.Equal(before, Stock(8101));
            Assert.Empty(Document(tc));

            // With this setting on, finishing the sale also opens a receipt form, which is closed
            // further down; the setting is turned off again straight after.
            setting.showReceivedAfterCommoditySelling = true;
            var list = Open<continueFactorSales>();
            // The sale reopens from the list, and the handler finishes it with button5.
            WhenShown<sellingFactor>(f => Dialogs.Run(() => Field<Button>(f, "button5").PerformClick()));
            DoubleClick(list, "dataGridView1", "trackingCode", tc);
            setting.showReceivedAfterCommoditySelling = false;
            // A finished sale drops out of the continue list.
            Assert.DoesNotContain(tc, Column(list, "dataGridView1", "trackingCode"));
            list.Close();
            Assert.Equal(before - 3, Stock(8101));
            // 3 × 15000 = 45000 on each side.
            Assert.Equal(new[] { "10201|45000|0", "40101|0|45000" }, Document(tc));
            var receipt = Application.OpenForms.OfType<operations.received.received>().Single();
            receipt.Close();

            var back = Open<returnFromSale>();
            // button10 opens the invoice picker; choosing the sale loads its lines for return.
            WhenShown<factorList>(l => DoubleClick(l, "dataGridView1", "trackingCode", tc));
            Click(back, "button10");
            Put(back, "textBox3", "1403/05/12");
            Assert.Contains("با موفقیت", Click(back, "button5").Single());
            back.Close();
            Assert.Equal(before, Stock(8101));
            // The return restores stock and reverses the amounts, with 40102 in place of 40101.
            Assert.Equal(new[] { "10201|0|45000", "40102|45000|0" }, Document(Tracking("saleReturned")));
        }

        [Fact]
        public void SalePastStockIsRefusedUnlessNegativeSalesAllowed()
        {
            var form = Header<sellingFactor>();
            // One more than the stock of 8102, so the sale must be refused with no invoice row
            // written.
            Line(form, "8102001", (Stock(8102) + 1).ToString());
            int factors = Convert.ToInt32(Database.Scalar("select count(*) from factors"));
            Assert.Contains("کافی نیست", Click(form, "button5").Single());
            Assert.Equal(factors, Convert.ToInt32(Database.Scalar("select count(*) from factors")));
            // With negative sales allowed, the same form saves and stock of 8102 ends at exactly
            // -1; the setting is turned off again at once.
            setting.possibilityOfNegativeSales = true;
            Assert.Contains("با موفقیت", Click(form, "button5").Single());
            setting.possibilityOfNegativeSales = false;
            form.Close();
            Assert.Equal(-1, Stock(8102));
            // A purchase adds 5 of 8102, bringing its stock back above zero for later tests.
            Buy("1");
        }

        [Fact]
        public void PurchaseReturnMovesStockBackAndNeverMoreThanBought()
        {
            string bought = Buy("10");
            double before = Stock(8101);
            var form = Open<returnFormShopping>();
            WhenShown<factorList>(l => DoubleClick(l, "dataGridView1", "trackingCode", bought));
            Click(form, "button10");
            var grid = Field<DataGridView>(form, "dataGridView1");
            // The return loads both lines of the bought invoice.
            Assert.Equal(2, grid.Rows.Count);
            // Edits the first line to a count of 4 and a carrier of 200, in place of 10 and 500.
            grid.CurrentCell = grid.Rows[0].Cells["commodity"];
            Click(form, "button4");
            Put(form, "textBox8", "4");
            Put(form, "textBox12", "200");
            Click(form, "button3");
            // The second button4 on row 0 leaves only the edited 8101 line; the figures below
            // carry no 8102 amounts.
            grid.CurrentCell = grid.Rows[0].Cells["commodity"];
            Click(form, "button4");
            Put(form, "textBox3", "1403/05/11");
            Assert.Contains("با موفقیت", Click(form, "button5").Single());
            string tc = Tracking("buyReturned");
            Assert.Equal(before - 4, Stock(8101));
            // Inventory 4 × 1000 + 200 = 4200, tax 9% of 4000 = 360, supplier 4200 + 360 = 4560.
            Assert.Equal(new[] { "10301|0|4200", "20101|4560|0", "20201|0|360" }, Document(tc));
            // The return row records the purchase it came from.
            Assert.Equal(bought, Database.Scalar("select beforBuyFactorCode from detileBuyFactorReturned where trackingCode=@p0", tc));

            // Loading the same purchase again and saving is refused, because these lines would
            // push returns past what was bought; stock stays at before - 4.
            WhenShown<factorList>(l => DoubleClick(l, "dataGridView1", "trackingCode", bought));
            Click(form, "button10");
            Put(form, "textBox3", "1403/05/11");
            Assert.Contains("بیش از", Click(form, "button5").Single());
            form.Close();
            Assert.Equal(before - 4, Stock(8101));
        }

        [Fact]
        public void ProFormaBecomesASaleAndBackAgain()
        {
            Buy("10");
            double before = Stock(8101);
            var form = Header<preInvoice>();
            Line(form, "8101", "2");
            // A pro-forma saves without moving stock.
            Assert.Contains("با موفقیت", Click(form, "button5").Single());
            form.Close();
            string pro = Tracking("preInvoice");
            Assert.Equal(before, Stock(8101));

            var finalizing = Open<finalizingTheInvoice>();
            string title = null;
            // The finalizing list opens the sale form with a pro-forma title; the handler records
            // the title, sets a date and saves.
            WhenShown<sellingFactor>(f => { title = f.Text; Put(f, "textBox3", "1403/05/12"); Dialogs.Run(() => Field<Button>(f, "button5").PerformClick()); });
            DoubleClick(finalizing, "dataGridView1", "trackingCode", pro);
            finalizing.Close();
            Assert.Equal("پیش فاکتور فروش", title);
            // The sale links back to its pro-forma through beforFactorCode.
            string sale = (string)Database.Scalar("select trackingCode from factors where type='sale' and beforFactorCode=@p0", pro);
            Assert.Equal(before - 2, Stock(8101));
            Assert.Equal(new[] { "10201|30000|0", "40101|0|30000" }, Document(sale));
            // Finalizing sets the pro-forma's status to "2" after posting 2 × 15000 = 30000.
            Assert.Equal("2", Database.Scalar("select status from factors where trackingCode=@p0", pro));

            var back = Open<listOfPerInvoicForReturnedFromFinalizing>();
            // Double-clicking in the reversal list undoes the finalizing: status goes back to "1",
            // stock is restored and the sale's document is emptied.
            Assert.Contains("با موفقیت", DoubleClick(back, "dataGridView1", "trackingCode", pro).Last());
            back.Close();
            Assert.Equal("1", Database.Scalar("select status from factors where trackingCode=@p0", pro));
            Assert.Equal(before, Stock(8101));
            Assert.Empty(Document(sale));
        }

        [Fact]
        public void EditKeepsTheDocumentNumberDeleteTakesBackConfirmedIsRefused()
        {
            string tc = Buy("10");
            double before = Stock(8101);
            // The purchase's document number before editing; the edit must keep it.
            int number = accountings.accountingDocument.documentCodeOf(tc);
            var form = new entryBuyCommadity { trackingCode = tc };
            form.Show();
            var grid = Field<DataGridView>(form, "dataGridView1");
            // Loads the 8101 line, changes its count from 10 to 6 and saves over the same invoice.
            grid.CurrentCell = grid.Rows[0].Cells["commodity"];
            Click(form, "button4");
            Put(form, "textBox8", "6");
            Click(form, "button3");
            Assert.Contains("با موفقیت", Click(form, "button5").Single());
            Assert.Equal(before - 4, Stock(8101));
            Assert.Equal(number, accountings.accountingDocument.documentCodeOf(tc));
            // Supplier row after the edit: 6 × 1000 + 500 + 540 tax + 10000 for 8102 = 17040.
            Assert.Equal("20101|0|17040", Document(tc)[1]);

            // While the document is marked confirmed, delete (button7) is refused; clearing the
            // mark lets delete through.
            Database.Run(Database.Catalog, "update detailDocumentAccounting set confirmStatus=1 where trackingCode=@p0", tc);
            form = new entryBuyCommadity { trackingCode = tc };
            form.Show();
            Assert.Contains("تایید شده", Click(form, "button7").Last());
            Database.Run(Database.Catalog, "update detailDocumentAccounting set confirmStatus=0 where trackingCode=@p0", tc);
            Assert.Contains("با موفقیت حذف شد", Click(form, "button7").Last());
            // Deleting takes all 10 back out of stock and removes the document and detail rows.
            Assert.Equal(before - 10, Stock(8101));
            Assert.Empty(Document(tc));
            Assert.Empty(Read("select * from detileBuyFactor where trackingCode=@p0", tc));
        }
    }
}
