/*
 * Seeds one shared set of trade data once, partly through the real invoice and return screens and
 * partly by direct inserts and stock moves. It then checks the trade reports against hand-traced
 * figures. The constructor fills static fields on its first run only, so every test reads the same
 * purchase, sale, return, pro-forma, transfer and services invoices, and no test may change that
 * data. Invoice drives an invoice form, and Report opens a report with a filter and shows it. Rows
 * and Col read the report's grid, Sums reads its totals box, and CloseAll closes the report forms
 * a test leaves open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using accounting.basicInformation;
using accounting.operations;
using accounting.reports;
using Xunit;
using static accounting.Tests.Ui;

namespace accounting.Tests
{
    // The trade reports over a purchase, a sale, a purchase return and a pro-forma entered
    // through the invoice screens, a transfer note and two services invoices written in the shape
    // the services invoice screens give them. Goods 1701 (minimum 5, maximum 20) and 1702,
    // warehouses 1701 and 1702, service 1701, all of party «طرف گزارش ها».
    [Collection("db")]
    public class TradeReportsTests
    {
        /// <summary>
        /// The party's name is stored as the accountSide fullName and typed as the filter of most
        /// reports, while party holds its id as text.
        /// </summary>
        const string Party = "طرف گزارش ها";
        /// <summary>
        /// These are set on the constructor's first run and reused afterwards: party is the new
        /// accountSide id, bought is the purchase's trackingCode and returned is the return's
        /// trackingCode.
        /// </summary>
        static string party, bought, returned;

        public TradeReportsTests()
        {
            // xUnit builds a new instance for every test, so a non-null party means the seed
            // already ran in this process and the inserts below must not be repeated.
            if (party != null) return;
            Database.Run(Database.Catalog, "insert into repository (code, storeCode, title, status) values ('1701', '1', N'انبار گزارش الف', 1), ('1702', '1', N'انبار گزارش ب', 1)");
            // Type '2' makes the party a supplier, which PartiesListShowsTheKindForm1Sets depends
            // on.
            Database.Run(Database.Catalog, "insert into accountSide (storeCode, type, fullName, status) values ('1', '2', @p0, 1)", Party);
            // max(id) picks the row just inserted; this holds because tests in the db collection
            // run one at a time.
            party = Database.Scalar("select max(id) from accountSide").ToString();
            // Goods 1701 is priced 15000 with order bounds 5 and 20, and goods 1702 is priced
            // 20000 with both bounds 0; the orders report expects only 1701.
            Database.Run(Database.Catalog, "insert into commodity (code, storeCode, name, kind, RatioKinds, newPriceOne, alirtMinimumCount, alirtMaximumCount, taxStatusSale, tollStatusSale, taxStatusBuy, tollStatusBuy, salable, status) values " +
                "(1701, '1', N'کالای گزارش الف', N'عدد', 1, 15000, 5, 20, 0, 0, 0, 0, 1, 1), (1702, '1', N'کالای گزارش ب', N'عدد', 1, 20000, 0, 0, 0, 0, 0, 0, 1, 1)");
            // The purchase has two lines, 10 × 1000 = 10000 and 4 × 3000 = 12000, for 22000 in
            // all.
            bought = Invoice<entryBuyCommadity>("1403/06/01", "1701", "10", "1000", "1702", "4", "3000");
            // The sale of 3 of goods 1701 is given no fee, so the goods' price applies: 3 × 15000
            // = 45000.
            Invoice<sellingFactor>("1403/06/02", "1701", "3");
            // The pro-forma is one 1702 at its price of 20000; the stock figures later show it
            // takes nothing out of stock.
            Invoice<preInvoice>("1403/06/04", "1702", "1");
            // The purchase return is entered against the purchase: button10 brings up factorList,
            // and the timer from WhenShown double-clicks the row holding the bought trackingCode.
            var back = Open<returnFormShopping>();
            WhenShown<factorList>(l => DoubleClick(l, "dataGridView1", "trackingCode", bought));
            Click(back, "button10");
            var grid = Field<DataGridView>(back, "dataGridView1");
            // The first line's commodity cell is made current before each button4 click; between
            // the two clicks the count is set to 2 and button3 is clicked. The return is then
            // dated 1403/06/03 and saved with button5.
            grid.CurrentCell = grid.Rows[0].Cells["commodity"];
            Click(back, "button4");
            Put(back, "textBox8", "2");
            Click(back, "button3");
            grid.CurrentCell = grid.Rows[0].Cells["commodity"];
            Click(back, "button4");
            Put(back, "textBox3", "1403/06/03");
            // Saving must raise exactly one message, and that message must report success.
            Assert.Contains("با موفقیت", Click(back, "button5").Single());
            back.Close();
            // The return is found through beforFactorCode, which holds the trackingCode of the
            // purchase it returns from.
            returned = (string)Database.Scalar("select trackingCode from factors where beforFactorCode=@p0", bought);
            // A transfer note: one goods out of one warehouse and into another under one trackingCode.
            double fee = commodityStock.move("1701", 1702, -1, 0, "17-transfer", "1403/06/05", "14030605", transferRepositoryToRepositoryReport.movement);
            // Goods 1702 leaves warehouse 1701 with fee 0, then enters warehouse 1702 at the fee
            // the first move returned, both under trackingCode 17-transfer. The stock report then
            // expects 3000 for that unit, its purchase fee.
            commodityStock.move("1702", 1702, 1, fee, "17-transfer", "1403/06/05", "14030605", transferRepositoryToRepositoryReport.movement);
            // Services invoices: headers in factors, lines in detileServiceFactor.
            Database.Run(Database.Catalog, "insert into services (code, storeCode, name, price, status) values ('1701', '1', N'خدمت گزارش', 8000, 1)");
            // Each entry is type, trackingCode, date, count and fee: the services purchase is 2 ×
            // 5000 = 10000 and the services sale is 1 × 8000 = 8000.
            foreach (var s in new[] { new object[] { "serviceBuy", "17-sb", "1403/06/06", 2, 5000 }, new object[] { "serviceSale", "17-ss", "1403/06/07", 1, 8000 } })
            {
                // The header's totalPrice is count × fee, the same figure the line gets as total
                // and totalPrice.
                Database.Run(Database.Catalog, "insert into factors (storeCode, type, trackingCode, factorCode, history, accountSide, accountSideName, totalPrice, status) values ('1', @p0, @p1, 0, @p2, @p3, @p4, @p5, '1')", s[0], s[1], s[2], party, Party, (int)s[3] * (int)s[4]);
                // sortTimeStream is the date with its slashes removed, so 1403/06/06 becomes
                // 14030606, the same shape passed to commodityStock.move.
                Database.Run(Database.Catalog, "insert into detileServiceFactor (trackingCode, factorCode, history, commodityCode, commodity, counts, fee, total, discount, carrierPrice, taxPrice, tollPrice, totalPrice, storeCode, sortTimeStream) values (@p0, '0', @p1, 1701, N'خدمت گزارش', @p2, @p3, @p4, 0, 0, 0, 0, @p4, '1', @p5)",
                    s[1], s[2], s[3], s[4], (int)s[3] * (int)s[4], ((string)s[2]).Replace("/", ""));
            }
        }

        // Enters and saves an invoice of the party in warehouse 1701: goods code, counts and fee
        // (the goods' price when none) per line. Returns its trackingCode.
        static string Invoice<T>(string history, params string[] lines) where T : factorForm, new()
        {
            var form = Open<T>();
            Put(form, "textBox1", party);
            Put(form, "textBox2", Party);
            // Warehouse 1701 is chosen by value, so every invoice here moves stock in that
            // warehouse.
            Field<ComboBox>(form, "comboBox1").SelectedValue = "1701";
            Put(form, "textBox3", history);
            // Purchase lines take three arguments (code, counts, fee) and other invoices take two,
            // so the step follows the form type. For example, "1701","10","1000","1702","4","3000"
            // gives two purchase lines.
            for (int i = 0; i < lines.Length; i += typeof(T) == typeof(entryBuyCommadity) ? 3 : 2)
            {
                // find is private, so it is invoked by reflection, wrapped in Dialogs.Run like the
                // button clicks.
                Dialogs.Run(() => Call(form, "find", lines[i]));
                Put(form, "textBox8", lines[i + 1]);
                if (typeof(T) == typeof(entryBuyCommadity)) Put(form, "textBox10", lines[i + 2]);
                Click(form, "button3");
            }
            Assert.Contains("با موفقیت", Click(form, "button5").Single());
            form.Close();
            // The party's newest factor by id is the one just saved, since tests in this
            // collection never run alongside each other.
            return (string)Database.Scalar("select trackingCode from factors where id=(select max(id) from factors where accountSide=@p0)", Convert.ToInt32(party));
        }

        // Opens the report, shows it for the filter (from a date when given) and returns it.
        static T Report<T>(string filter, string from = null) where T : reportForm, new()
        {
            var form = Open<T>();
            Put(form, "textBox3", filter);
            // textBox1 is the from date; without one it keeps whatever the form set.
            if (from != null) Put(form, "textBox1", from);
            Click(form, "button1");
            return form;
        }

        /// <summary>
        /// Reads the column's values from the report's dataGridView1.
        /// </summary>
        static string[] Col(Form form, string column) => Column(form, "dataGridView1", column);

        // The grid's rows, the columns' values joined with "|".
        static string[] Rows(Form form, params string[] columns) =>
            Enumerable.Range(0, Col(form, columns[0]).Length).Select(i => string.Join("|", columns.Select(c => Col(form, c)[i]))).ToArray();

        static void CloseAll()
        {
            // ToList copies the open report forms first, because closing a form removes it from
            // Application.OpenForms while the list is being walked.
            foreach (var form in Application.OpenForms.OfType<reportForm>().ToList()) form.Close();
        }

        /// <summary>
        /// textBox4 holds the report's summary line, such as the invoice and return totals.
        /// </summary>
        static string Sums(Form form) => Field<TextBox>(form, "textBox4").Text;

        [Fact]
        public void ReportsOpenFromMenuAndToolbar()
        {
            // Each triple is a main-menu handler, a code string (empty for some) and the report
            // form type that must open.
            OpensFromMenu(
                "مشتریToolStripMenuItem_Click", "1105", typeof(accountSideReports),
                "تامینکنندهToolStripMenuItem_Click", "1106", typeof(accountSideReports),
                "کارمندToolStripMenuItem_Click", "1107", typeof(accountSideReports),
                "واسطهToolStripMenuItem_Click", "1108", typeof(accountSideReports),
                "toolStripButton25_Click", "1105", typeof(accountSideReports),
                "طرفحسابهاToolStripMenuItem_Click", "", typeof(accountSideReports),
                "toolStripMenuItem2_Click", "1113", typeof(buyFactorReport),
                "toolStripButton24_Click", "1113", typeof(buyFactorReport),
                "گزارشجامعفروشToolStripMenuItem_Click", "1112", typeof(comprehensiveSalesReport),
                "toolStripButton23_Click", "1112", typeof(comprehensiveSalesReport),
                "گزارشجامعپیشفاکتورفروشکالاToolStripMenuItem_Click", "", typeof(comprehensivePerInvoceSalesReport),
                "گزارشجامعتلفیقفاکتورهایفروشکالاToolStripMenuItem_Click", "", typeof(ComprehensiveDetailSalesReport),
                "گزارشجامعتلفیقفاکتورهایخریدکالاToolStripMenuItem_Click", "", typeof(vComprehensiveDetailBuysReport),
                "گزارشفروشخدماتToolStripMenuItem_Click", "1115", typeof(comprehensiveSalesServiceReport),
                "گزارشجامعخریدخدماتToolStripMenuItem_Click", "1116", typeof(buyServiceFactorReport),
                "گزارشجامعتلفیقفاکتورهایفروشخدماتToolStripMenuItem_Click", "", typeof(ComprehensiveDetailSalesServiceReport),
                "گزارشجامعتلفیقفاکتورهایخریدخدماتToolStripMenuItem_Click", "", typeof(ComprehensiveDetailBuyServiceReport),
                "گزارشکالاهاToolStripMenuItem_Click", "1128", typeof(commodityReport),
                "گزارشکالاهاToolStripMenuItem1_Click", "1128", typeof(commodityReport),
                "toolStripMenuItem4_Click", "1127", typeof(reportRepositoryRemaining),
                "گزارشموجویانبارToolStripMenuItem_Click", "1127", typeof(reportRepositoryRemaining),
                "گزارشجمعبهایانبارToolStripMenuItem_Click", "", typeof(costOfCommodityInRepositoryAndStore),
                "گزارشکاردکسعددیوریالیکالاToolStripMenuItem_Click", "1126", typeof(cardexCommodityReport),
                "toolStripButton28_Click", "1126", typeof(cardexCommodityReport),
                "گزارشکاردکسعددیوریالیخدماتToolStripMenuItem_Click", "1125", typeof(serviceCardexReport),
                "بهایتمامشدهکالایخریداریشدهToolStripMenuItem1_Click", "1129", typeof(costOfCommodity),
                "گزارشجامعانتقالیهایبینانبارهاToolStripMenuItem_Click", "1114", typeof(transferRepositoryToRepositoryReport),
                "گزارشسفارشاتToolStripMenuItem_Click", "1130", typeof(vOrdersForCommodity));
        }

        [Fact]
        public void PartiesListShowsTheKindForm1Sets()
        {
            // The party is a supplier, so its id is expected in the all-parties list (type 0) and
            // in the suppliers list (type 2). The customers list (type 1) carries only a title, so
            // Skip(2) leaves no id and an empty list is expected.
            foreach (var kind in new[] { new[] { "0", "لیست طرف حساب ها", party }, new[] { "2", "لیست تامین کنندگان", party }, new[] { "1", "لیست مشتریان" } })
            {
                // type is set before Show so the form's title and list follow it.
                var form = new accountSideReports { type = kind[0] };
                form.Show();
                Put(form, "textBox3", Party);
                Click(form, "button1");
                Assert.Equal(kind[1], form.Text);
                Assert.Equal(kind.Skip(2), Col(form, "id"));
                form.Close();
            }
        }

        [Fact]
        public void InvoiceReportsTotalInvoicesAndReturnsOpenTheLinesAndPrint()
        {
            var form = Report<buyFactorReport>(Party);
            // Both the purchase and its return appear: 22,000 for the invoice and 2,000 for
            // returning 2 of goods 1701 at 1000.
            Assert.Equal(new[] { "فاکتور", "برگشت" }, Col(form, "kind"));
            Assert.Equal("مبلغ فاکتور: 22,000   مبلغ برگشت: 2,000", Sums(form));
            string[] lines = null;
            // The handler is set before the double-click so it catches the detail form, records
            // its title and line counts, and closes it.
            WhenShown<detileBuyFactorReport>(d => { lines = new[] { d.Text }.Concat(Col(d, "counts")).ToArray(); d.Close(); });
            DoubleClick(form, "dataGridView1", "trackingCode", returned);
            Assert.Equal(new[] { "جزئیات برگشت از فاکتور خرید", "2" }, lines);

            // With preview off, button2 writes a file to the print folder; comparing the file
            // lists before and after finds that one new file.
            setting.showPreviewPrint = false;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");
            var before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            Click(form, "button2");
            form.Close();
            // Single fails unless exactly one new file appeared.
            string page = File.ReadAllText(Directory.GetFiles(folder).Except(before).Single());
            Assert.Contains("Data: buyFactorReport (2 rows)", page);
            Assert.Contains("مبلغ برگشت: 2,000", page);

            // The sale shows 3 × 15000 = 45000 with nothing returned. The pro-forma report lists
            // only the pro-forma, and a filter matching no party gives an empty grid.
            Assert.Equal(new[] { "1403/06/02|45000|0" }, Rows(Report<comprehensiveSalesReport>(Party), "history", "totalPrice", "returned"));
            Assert.Equal(new[] { "1403/06/04|20000" }, Rows(Report<comprehensivePerInvoceSalesReport>(Party), "history", "totalPrice"));
            Assert.Empty(Rows(Report<comprehensivePerInvoceSalesReport>("نبود"), "history"));
            CloseAll();
        }

        [Fact]
        public void LineReportsListGoodsAndServicesLines()
        {
            var buys = Report<vComprehensiveDetailBuysReport>(Party);
            // Purchase lines keep a cost equal to their total, and the summary counts 10 + 4 = 14
            // units and sums 22,000.
            Assert.Equal(new[] { "1701|10|10000|10000", "1702|4|12000|12000" }, Rows(buys, "commodityCode", "counts", "total", "costOF"));
            Assert.StartsWith("تعداد: 14   جمع: 22,000", Sums(buys));
            // The sale line's costOF is 3000, the 3 units at their purchase fee of 1000, beside a
            // totalPrice of 45000.
            Assert.Equal(new[] { "1403/06/02|1701|3|45000|3000" }, Rows(Report<ComprehensiveDetailSalesReport>(Party), "history", "commodityCode", "counts", "totalPrice", "costOF"));
            // The services lines come from detileServiceFactor: 2 × 5000 for the purchase and 1 ×
            // 8000 for the sale.
            Assert.Equal(new[] { "1701|2|10000" }, Rows(Report<ComprehensiveDetailBuyServiceReport>(Party), "commodityCode", "counts", "totalPrice"));
            Assert.Equal(new[] { "1701|1|8000" }, Rows(Report<ComprehensiveDetailSalesServiceReport>(Party), "commodityCode", "counts", "totalPrice"));
            CloseAll();
        }

        [Fact]
        public void ServicesInvoicesAndCard()
        {
            Assert.Equal(new[] { "1403/06/06|10000" }, Rows(Report<buyServiceFactorReport>(Party), "history", "totalPrice"));
            Assert.Equal(new[] { "1403/06/07|8000" }, Rows(Report<comprehensiveSalesServiceReport>(Party), "history", "totalPrice"));
            var card = Report<serviceCardexReport>("1701");
            // The services card lists the purchase of 2, then the sale of 1, with signed counts
            // and remaining 2 then 1.
            Assert.Equal(new[] { "خرید خدمات|2|2|10000", "فروش خدمات|-1|1|2000" }, Rows(card, "movement", "counts", "remaining", "value"));
            Assert.Equal("تعداد: 1   مبلغ: 2,000", Sums(card));
            CloseAll();
        }

        [Fact]
        public void StockCardRunsToTheStockAndItsValue()
        {
            var card = Report<cardexCommodityReport>("1701");
            // Goods 1701 takes 10 in, then 3 are sold and 2 are returned to the supplier, leaving
            // 10, 7 and then 5. Each row's fee is the purchase fee of 1000, so value is remaining
            // × 1000.
            Assert.Equal(new[] { "1403/06/01|خرید|10|1000|10|10000", "1403/06/02|فروش|-3|1000|7|7000", "1403/06/03|برگشت از خرید|-2|1000|5|5000" },
                Rows(card, "history", "movement", "counts", "fee", "remaining", "value"));
            // The card's last row must equal the stored remaining and value of goods 1701.
            Assert.Equal(Read("select remaining, totalPrice from middleCommodityAndRepositoryAndCount where commodityCode=1701"), Rows(card, "remaining", "value").Skip(2));
            // From 1403/06/02 only the sale and the return are listed, yet remaining still counts
            // the earlier purchase: 7, then 5.
            Assert.Equal(new[] { "7", "5" }, Col(Report<cardexCommodityReport>("1701", "1403/06/02"), "remaining"));
            // Goods 1799 was never entered, so its card is empty.
            Assert.Empty(Col(Report<cardexCommodityReport>("1799"), "remaining"));
            CloseAll();
        }

        [Fact]
        public void StockReportsShowGoodsStockValuesOrdersCostsAndTransfers()
        {
            Assert.Equal(new[] { "1701|کالای گزارش الف", "1702|کالای گزارش ب" }, Rows(Report<commodityReport>("کالای گزارش"), "code", "name"));
            var stock = Report<reportRepositoryRemaining>("کالای گزارش");
            // Goods 1701 has 5 at 1000 in warehouse 1701. Goods 1702 had 4 at 3000 there, and 1 of
            // them moved to warehouse 1702, leaving 3 (9000) and 1 (3000).
            Assert.Equal(new[] { "1701|1701|5|5000", "1702|1701|3|9000", "1702|1702|1|3000" }, Rows(stock, "commodityCode", "repositoryCode", "remaining", "totalPrice"));
            // The totals are 5 + 3 + 1 = 9 units and 5000 + 9000 + 3000 = 17,000.
            Assert.Equal("موجودی: 9   ارزش موجودی: 17,000", Sums(stock));
            var value = Report<costOfCommodityInRepositoryAndStore>("انبار گزارش");
            // Per warehouse, 1701 holds two goods worth 5000 + 9000 = 14000 and 1702 holds one
            // worth 3000; the total matches the stock report.
            Assert.Equal(new[] { "1701|2|14000", "1702|1|3000" }, Rows(value, "repositoryCode", "goods", "totalPrice"));
            Assert.Equal("ارزش موجودی: 17,000", Sums(value));
            // Goods 1701 stands at 5 against a maximum of 20, so the order count is 15 = 20 − 5;
            // goods 1702 is not listed.
            Assert.Equal(new[] { "1701|5|15" }, Rows(Report<vOrdersForCommodity>("کالای گزارش"), "code", "remaining", "orderCount"));
            // The purchase cost report lists the purchase lines: 10 × 1000 and 4 × 3000.
            Assert.Equal(new[] { "1701|10|1000|10000", "1702|4|3000|12000" }, Rows(Report<costOfCommodity>("کالای گزارش"), "Commodity", "counts", "fee", "amount"));
            // The transfer shows once, from warehouse 1701's title to warehouse 1702's, as one
            // unit worth 3000.
            Assert.Equal(new[] { "1702|انبار گزارش الف|انبار گزارش ب|1|3000" }, Rows(Report<transferRepositoryToRepositoryReport>("کالای گزارش"), "Commodity", "fromTitle", "toTitle", "counts", "amount"));
            CloseAll();
        }
    }
}
