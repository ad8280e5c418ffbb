/*
 * Drives the operation screens (service and consignment invoices, stock transfers, scrap, counts,
 * costs and income, cost pricing and discrepancies) and checks the results in the database rather
 * than on screen. Stock is read from middleCommodityAndRepositoryAndCount and document lines from
 * detailDocumentAccounting by tracking code. The constructor seeds warehouses, one party, five
 * goods, a service, a cash box and a cost centre once, guarded by the static party id. Invoice,
 * Note, Lines and Pick wrap the form steps, and every fact that counts stock works on its own
 * goods code, so stock figures from different facts do not mix.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using accounting.accountings;
using accounting.basicInformation;
using accounting.menu;
using accounting.operations;
using accounting.operations.cost;
using accounting.operations.income;
using accounting.operations.trust;
using accounting.operations.warehouseHandling;
using Xunit;
using static accounting.Tests.Ui;

namespace accounting.Tests
{
    // Services and consignment invoices, stock notes, costs and income, cost pricing and its
    // documents, through the screens. Warehouses 1101 and 1102, goods 1101-1105 (one a
    // job), service 1101, cash box and cost centre 1101; dated 1403/10 and 1403/11.
    [Collection("db")]
    public class OperationsTests
    {
        /// <summary>
        /// Id of the seeded account side; zero means the seeding has not run yet.
        /// </summary>
        static int party;

        public OperationsTests()
        {
            if (party != 0) return;
            Database.Run(Database.Catalog, "insert into repository (code, storeCode, title, status) values ('1101', '1', N'انبار 11 الف', 1), ('1102', '1', N'انبار 11 ب', 1)");
            Database.Run(Database.Catalog, "insert into accountSide (storeCode, type, fullName, status) values ('1', '1', N'طرف عملیات 11', 1)");
            // max(id) is taken as the row just inserted, which requires no other accountSide
            // insert in between.
            party = Convert.ToInt32(Database.Scalar("select max(id) from accountSide"));
            // All five goods are salable at 2,000 each with zero tax and toll rates, so document
            // amounts are simply counts × fee.
            for (int code = 1101; code <= 1105; code++)
                Database.Run(Database.Catalog, "insert into commodity (code, storeCode, name, kind, RatioKinds, newPriceOne, taxRate, tollRate, taxStatusSale, tollStatusSale, taxStatusBuy, tollStatusBuy, salable, status) values (@p0, '1', @p1, N'عدد', 1, 2000, 0, 0, 0, 0, 0, 0, 1, 1)", code, "کالای " + code);
            // The service price of 5,000 is what a service sale with no fee typed is charged: 2 ×
            // 5,000 = 10,000.
            Database.Run(Database.Catalog, "insert into services (code, storeCode, name, price, status) values ('1101', '1', N'خدمت نصب 11', 5000, 1)");
            Database.Run(Database.Catalog, "insert into cash (code, storeCode, titleCash, status) values ('1101', '1', N'صندوق 11', 1)");
            Database.Run(Database.Catalog, "insert into cost (code, storeCode, titleCost, status) values ('1101', '1', N'مرکز 11', 1)");
        }

        /// <summary>
        /// Sums remaining over every row for the goods in the warehouse (1101 unless given);
        /// coalesce makes goods with no rows read 0 instead of null.
        /// </summary>
        static double Stock(int goods, string repository = "1101") =>
            Convert.ToDouble(Database.Scalar("select coalesce(sum(remaining),0) from middleCommodityAndRepositoryAndCount where repositoryCode=@p0 and commodityCode=@p1", repository, goods));

        // The operation's document: "heading|detail|debtor|creditor" of each line.
        static string[] Document(string trackingCode) =>
            Read("select headingCode, detailCode, debtor, creditor from detailDocumentAccounting where trackingCode=@p0 order by headingCode", trackingCode);

        /// <summary>
        /// Returns the tracking code of the newest row of that type; indexing [0] throws when none
        /// exists.
        /// </summary>
        static string Last(string table, string type) => Read("select trackingCode from " + table + " where type=@p0 order by id desc", type)[0];

        // Saves an invoice of one line through its screen and returns its trackingCode.
        static string Invoice<T>(string item, string counts, string fee, string date, string button = "button5") where T : factorForm, new()
        {
            var form = Open<T>();
            // The party is typed by id and name instead of being picked.
            Put(form, "textBox1", party.ToString());
            Put(form, "textBox2", "طرف عملیات 11");
            // Every invoice goes through warehouse 1101, whatever the item.
            Field<ComboBox>(form, "comboBox1").SelectedValue = "1101";
            Put(form, "textBox3", date);
            Dialogs.Run(() => Call(form, "find", item));
            Put(form, "textBox8", counts);
            // Passing null leaves the price the form fills in, which is 5,000 for the service or
            // 2,000 for goods.
            if (fee != null) Put(form, "textBox10", fee);
            // button3 adds the line to the invoice; the save button is button5 unless the caller
            // names another, as the service sale does with button6.
            Click(form, "button3");
            Assert.Contains(" شماره ", Click(form, button).Single());
            form.Close();
            // The tracking code is taken from the newest factors row, so the save must be the last
            // invoice written.
            return Read("select trackingCode from factors order by id desc")[0];
        }

        // A note from warehouse 1101 (to 1102), saved; returns its message.
        static string Note<T>(string date, string info, params string[] lines) where T : stockNote, new()
        {
            var form = Open<T>();
            // Notes always go from 1101 to 1102; the second warehouse is set even for notes that
            // use only the first.
            Field<ComboBox>(form, "comboBox1").SelectedValue = "1101";
            Field<ComboBox>(form, "comboBox2").SelectedValue = "1102";
            Put(form, "textBox3", date);
            Put(form, "textBox4", info);
            Lines(form, lines);
            // button4 saves; a refusal, such as too little stock, also comes back as the single
            // message.
            var texts = Click(form, "button4");
            form.Close();
            return texts.Single();
        }

        // Each line is "goods:counts".
        static void Lines(stockNote form, params string[] lines)
        {
            // A line "1104:2" becomes goods 1104, its seeded name "کالای 1104" and a count of 2,
            // added with button2.
            foreach (var line in lines.Select(l => l.Split(':')))
            {
                Put(form, "textBox1", line[0]);
                Put(form, "textBox2", "کالای " + line[0]);
                Put(form, "textBox5", line[1]);
                Click(form, "button2");
            }
        }

        static void Pick(Form form, string button, int tab, string grid, string code)
        {
            // The handler is registered before Click, because the picker opens inside the button's
            // click; it selects the tab, calls the tab-change handler directly and double-clicks
            // the row with that code.
            WhenShown<manualFlatHeaderCodeAccountingMenu>(m =>
            {
                var tabs = Field<TabControl>(m, "tabControl1");
                tabs.SelectedIndex = tab;
                Call(m, "tabControl1_SelectedIndexChanged", tabs, EventArgs.Empty);
                DoubleClick(m, grid, "code", code);
            });
            Click(form, button);
        }

        [Fact]
        public void ScreensOpenFromMenuAndToolbar()
        {
            // Arguments come in threes: handler name, a code string (empty for some items) and the
            // form type expected to open.
            OpensFromMenu(
                "ثبتفروشخدماتToolStripMenuItem_Click", "0503", typeof(serviceSellingFactor),
                "toolStripButton14_Click", "0503", typeof(serviceSellingFactor),
                "ثبتخریدخدماتToolStripMenuItem_Click", "0504", typeof(serviceShoppingFactor),
                "toolStripButton15_Click", "0504", typeof(serviceShoppingFactor),
                "ادامهثبتفروشخدماتToolStripMenuItem_Click", "0507", typeof(continueServiceFactorSales),
                "ادامهثبتخریدخدماتToolStripMenuItem_Click", "0508", typeof(continueServiceFactorBuying),
                "ثبتکالابهصورتامانیToolStripMenuItem_Click", "0514", typeof(sendedTrustCommadity),
                "ثبتدریافتکالابصورتدریافتیToolStripMenuItem_Click", "0516", typeof(getTrustCommodity),
                "ثبتشمارشانبارToolStripMenuItem_Click", "0518", typeof(warehouseHandlingEntry),
                "ثبتشمارشانبارToolStripMenuItem1_Click", "0518", typeof(warehouseHandlingEntry),
                "تائیدشمارشانبارToolStripMenuItem_Click", "0519", typeof(ConfirmWarehouseHandling),
                "تائیدشمارشانبارToolStripMenuItem1_Click", "0519", typeof(ConfirmWarehouseHandling),
                "حوالهبینانبارهاToolStripMenuItem_Click", "0513", typeof(transferBetweenRepository),
                "انتقالبینانبارToolStripMenuItem_Click", "0513", typeof(transferBetweenRepository),
                "صدورحوالهبینانبارToolStripMenuItem_Click", "", typeof(transferBetweenRepository),
                "کالاهایاسقاطیToolStripMenuItem_Click", "0521", typeof(discardedCommoditys),
                "ثبتهزینهToolStripMenuItem_Click", "0522", typeof(costEntry),
                "ثبتدرآمدToolStripMenuItem_Click", "", typeof(incomeEntry),
                "سیستمبهایابیخوکارToolStripMenuItem_Click", "0811", typeof(GetOfCostOfCommodity_message),
                "برگشتازبهایابیخودکارToolStripMenuItem_Click", "0812", typeof(costOfListForDelete),
                "صدورسندبهایتمامشدهToolStripMenuItem_Click", "0813", typeof(GetOfCostOfCommodityAccounting_message),
                "برگشتسندبهایتمامشدهToolStripMenuItem_Click", "0814", typeof(costOfDocumentListForDelete),
                "سودوزیانحاصلازفروشToolStripMenuItem_Click", "", typeof(profitOfSaleAndBuy),
                "بررسیمغایرتهاسندهایحسابداریToolStripMenuItem_Click", "", typeof(DiscrepanciesInAccountingRecords));
        }

        [Fact]
        public void ServicesInvoicesPostTheirDocumentsWithoutStockAndAreContinued()
        {
            // The sale is first kept with button6 and reaches its document only once it is
            // finished from the continuation list.
            string sale = Invoice<serviceSellingFactor>("1101", "2", null, "1403/10/02", "button6");
            var list = Open<continueServiceFactorSales>();
            // When the double-click reopens the invoice, button5 saves it, after which the invoice
            // leaves the list.
            WhenShown<serviceSellingFactor>(f => Click(f, "button5"));
            DoubleClick(list, "dataGridView1", "trackingCode", sale);
            Assert.DoesNotContain(sale, Column(list, "dataGridView1", "trackingCode"));
            list.Close();
            // 2 × 5,000 = 10,000: heading 10201 is debited with the party as detail and 40103 is
            // credited.
            Assert.Equal(new[] { "10201|" + party + "|10000|0", "40103||0|10000" }, Document(sale));
            string buy = Invoice<serviceShoppingFactor>("1101", "1", "4000", "1403/10/02");
            // The purchase of one at 4,000 credits 20101 for the party and debits 50202.
            Assert.Equal(new[] { "20101|" + party + "|0|4000", "50202||4000|0" }, Document(buy));
            // Services write no costOfCommodity movement, so neither invoice touches stock or cost
            // pricing.
            Assert.Empty(Read("select id from costOfCommodity where trackingCode in (@p0, @p1)", sale, buy));
        }

        [Fact]
        public void ConsignmentMovesStockAndKeepsThePartyWithoutADocument()
        {
            string got = Invoice<getTrustCommodity>("1103", "6", "900", "1403/10/03");
            string sent = Invoice<sendedTrustCommadity>("1103", "2", null, "1403/10/04");
            // 6 received on consignment minus 2 sent leaves 4 in warehouse 1101.
            Assert.Equal(4, Stock(1103));
            Assert.Equal(new[] { "trustGet|" + party, "trustSend|" + party }, Read("select type, accountSide from factors where trackingCode in (@p0, @p1) order by id", got, sent));
            // Both invoices keep the party on the factors row, but neither posts any document
            // line.
            Assert.Empty(Document(got).Concat(Document(sent)));
        }

        [Fact]
        public void TransferMovesStockIsEditedAndDeletedAndIsRefusedBeyondStock()
        {
            Invoice<getTrustCommodity>("1101", "10", "500", "1403/10/01");
            // 10 are in stock, so moving 12 is refused and the message quotes the stock of 10.
            Assert.Equal(".لطفاً دقت کنید! موجودی کالای کالای 1101 کافی نیست. موجودی: 10", Note<transferBetweenRepository>("1403/10/05", "", "1101:12"));
            Assert.Matches("حواله بین انبارها شماره \\d+ با موفقیت ثبت شد", Note<transferBetweenRepository>("1403/10/05", "", "1101:4"));
            // Moving 4 leaves 10 − 4 = 6 in 1101 and puts 4 in 1102.
            Assert.Equal(new[] { 6.0, 4.0 }, new[] { Stock(1101), Stock(1101, "1102") });
            string tracking = Last("stockNotes", "transfer");
            // Building the form with an existing trackingCode opens that note for editing.
            var form = new transferBetweenRepository { trackingCode = tracking };
            form.Show();
            // button3 comes before the new line is added; the note is then saved with the single
            // line of 3.
            Click(form, "button3");
            Lines(form, "1101:3");
            Click(form, "button4");
            // The edited note replaces the first one rather than adding to it: 10 − 3 = 7 and 3.
            Assert.Equal(new[] { 7.0, 3.0 }, new[] { Stock(1101), Stock(1101, "1102") });
            // The saved fee of 500 matches the price of the consignment received for this goods.
            Assert.Equal(new[] { "1101|1102|3|500" }, Read("select repositoryCode, toRepositoryCode, counts, fee from stockNotes where trackingCode=@p0", tracking));
            form = new transferBetweenRepository { trackingCode = tracking };
            form.Show();
            Assert.Equal(".حذف با موفقیت انجام شد", Click(form, "button5").Last());
            // Deleting the note restores all 10 to 1101 and empties 1102.
            Assert.Equal(new[] { 10.0, 0.0 }, new[] { Stock(1101), Stock(1101, "1102") });
        }

        [Fact]
        public void ScrapLeavesStockAtItsCostWithItsReason()
        {
            Invoice<getTrustCommodity>("1104", "5", "800", "1403/10/01");
            // The number is 1, since this is the first scrap note; 2 leave from the 5 received.
            Assert.Equal(".کالاهای اسقاطی ( ضایعاتی ) شماره 1 با موفقیت ثبت شد", Note<discardedCommoditys>("1403/10/06", "شکستگی", "1104:2"));
            Assert.Equal(3, Stock(1104));
            string tracking = Last("stockNotes", "discarded");
            // 2 × 800 = 1,600: heading 10301 is credited and 50203 debited.
            Assert.Equal(new[] { "10301||0|1600", "50203||1600|0" }, Document(tracking));
            Assert.Equal("شکستگی", Read("select info from stockNotes where trackingCode=@p0", tracking)[0]);
        }

        [Fact]
        public void CountAgainstTheBookStockOfItsDateIsConfirmed()
        {
            Invoice<getTrustCommodity>("1105", "10", "700", "1403/10/01");
            // The second receipt is dated after the count, so it is outside the book stock the
            // count is checked against.
            Invoice<getTrustCommodity>("1105", "5", "700", "1403/10/20");
            // Counting 8 on 1403/10/05 does not move stock by itself, so all 15 are still there.
            Note<warehouseHandlingEntry>("1403/10/05", "شمارش پاییز", "1105:8");
            Assert.Equal(15, Stock(1105));
            var list = Open<ConfirmWarehouseHandling>();
            Put(list, "textBox3", "کالای 1105");
            Click(list, "button1");
            // Book stock on the count date is 10, so the difference is 8 − 10 = −2.
            Assert.Equal(new[] { "10|-2" }, new[] { Column(list, "dataGridView1", "remaining")[0] + "|" + Column(list, "dataGridView1", "difference")[0] });
            Assert.Equal(".شمارش شماره 1 تایید شد", DoubleClick(list, "dataGridView1", "commodityCode", "1105").Last());
            // A confirmed count leaves the list.
            Assert.Empty(Column(list, "dataGridView1", "commodityCode"));
            list.Close();
            // Confirmation applies the −2: 15 − 2 = 13.
            Assert.Equal(13, Stock(1105));
            // The shortfall of 2 × 700 = 1,400 is posted to the same headings as scrap.
            Assert.Equal(new[] { "10301||0|1400", "50203||1400|0" }, Document(Last("stockNotes", "handling")));
        }

        [Fact]
        public void CostAndIncomeArePostedEditedAndDeletedAndAnEmptyCostCentreIsRefused()
        {
            var form = Open<costEntry>();
            // Saving with no cost centre picked is refused with a single message.
            Assert.Equal(".لطفاً دقت کنید! مرکز هزینه انتخاب نشده است", Click(form, "button3").Single());
            // Tab 0, grid 4 of the picker supplies the cost centre for button1, and tab 1, grid 2
            // supplies cash box 1101 for button2.
            Pick(form, "button1", 0, "dataGridView4", "1101");
            Pick(form, "button2", 1, "dataGridView2", "1101");
            Put(form, "textBox5", "3000");
            Put(form, "textBox6", "1403/10/07");
            Assert.StartsWith(".ثبت هزینه با موفقیت انجام شد", Click(form, "button3").Single());
            form.Close();
            string cost = Last("costs", "cost");
            // Both lines carry 1101 as detail: 10101 is credited and 50201 debited by 3,000.
            Assert.Equal(new[] { "10101|1101|0|3000", "50201|1101|3000|0" }, Document(cost));
            // Setting editTrackingCode loads the saved cost, and saving again rewrites its lines
            // under the same tracking code.
            form = new costEntry { editTrackingCode = cost };
            form.Show();
            Put(form, "textBox5", "3500");
            Click(form, "button3");
            Assert.Equal(new[] { "10101|1101|0|3500", "50201|1101|3500|0" }, Document(cost));
            // The lines are marked confirmed straight in the database, so that the delete on
            // button4 answers with a message about the confirmed state.
            Database.Run(Database.Catalog, "update detailDocumentAccounting set confirmStatus=1 where trackingCode=@p0", cost);
            form = new costEntry { editTrackingCode = cost };
            form.Show();
            Assert.Contains("تایید شده", Click(form, "button4").Last());
            form.Close();

            var income = Open<incomeEntry>();
            Pick(income, "button1", 0, "dataGridView4", "1101");
            Pick(income, "button2", 1, "dataGridView2", "1101");
            Put(income, "textBox5", "2000");
            Put(income, "textBox6", "1403/10/07");
            Click(income, "button3");
            income.Close();
            string tracking = Last("costs", "income");
            // Income mirrors the cost: 10101 is debited and 40201 credited by 2,000.
            Assert.Equal(new[] { "10101|1101|2000|0", "40201|1101|0|2000" }, Document(tracking));
            income = new incomeEntry { editTrackingCode = tracking };
            income.Show();
            // Deleting the income removes both its document lines and its costs row.
            Click(income, "button4");
            Assert.Empty(Document(tracking).Concat(Read("select id from costs where trackingCode=@p0", tracking)));
        }

        [Fact]
        public void CostPricingGivesTheMovingAverageItsDocumentAndProfitAndIsUndone()
        {
            // Bought 10 at 1,000 on 11/01 and sold 5 on 11/10; then bought 10 at 1,600 dated 11/05.
            // In date order the sale leaves at (10,000 + 16,000) / 20 = 1,300 a unit.
            Invoice<entryBuyCommadity>("1102", "10", "1000", "1403/11/01");
            string sale = Invoice<sellingFactor>("1102", "5", "2000", "1403/11/10");
            Invoice<entryBuyCommadity>("1102", "10", "1600", "1403/11/05");
            string movements = "select counts, costOF from costOfCommodity where Commodity=1102 order by sortTimeStream";
            // In sortTimeStream order the 11/05 purchase comes before the 11/10 sale, though it
            // was entered after it, and every cost is still 0.
            Assert.Equal(new[] { "10|0", "10|0", "-5|0" }, Read(movements));
            var run = Open<GetOfCostOfCommodity_message>();
            Assert.StartsWith(".بهایابی شماره", Click(run, "button1").Single());
            // Running the pricing fills each purchase's own price and gives the sale the 1,300
            // average.
            Assert.Equal(new[] { "10|1000", "10|1600", "-5|1300" }, Read(movements));

            var profit = Open<profitOfSaleAndBuy>();
            Put(profit, "textBox3", "کالای 1102");
            Click(profit, "button1");
            // 5 sold at 2,000 bring 10,000, cost 5 × 1,300 = 6,500 and leave a profit of 3,500.
            Assert.Equal(new[] { "5|10000|6500|3500" }, new[] { string.Join("|", new[] { "counts", "amount", "cost", "profit" }.Select(c => Column(profit, "dataGridView1", c)[0])) });
            profit.Close();

            var issue = Open<GetOfCostOfCommodityAccounting_message>();
            Put(issue, "textBox1", "1403/11/01");
            Put(issue, "textBox2", "1403/11/30");
            Assert.StartsWith(".سند بهای تمام شده به شماره", Click(issue, "button1").Single());
            string document = Read("select documentCode from costOfDocument where fromHistory='1403/11/01'")[0];
            // The document for 11/01–11/30 credits 10301 and debits 50101 with the 6,500 cost of
            // the sale.
            Assert.Equal(new[] { "10301|0|6500", "50101|6500|0" }, Read("select headingCode, debtor, creditor from detailDocumentAccounting where documentCode=@p0 order by headingCode", document));

            var runs = Open<costOfListForDelete>();
            string last = Column(runs, "dataGridView1", "runCode")[0];
            // While a cost document exists, undoing the pricing run answers with a message that
            // the cost document has been issued.
            Assert.Contains("سند بهای تمام شده صادر شده است", DoubleClick(runs, "dataGridView1", "runCode", last).Last());
            var documents = Open<costOfDocumentListForDelete>();
            // The document must be reversed first; its lines are then gone from
            // detailDocumentAccounting.
            Assert.Contains("برگشت داده شد", DoubleClick(documents, "dataGridView1", "documentCode", document).Last());
            documents.Close();
            Assert.Empty(Read("select id from detailDocumentAccounting where documentCode=@p0", document));
            // With the document gone, undoing the run succeeds and all costs return to 0.
            Assert.Contains("انجام شد", DoubleClick(runs, "dataGridView1", "runCode", last).Last());
            runs.Close();
            Assert.Equal(new[] { "10|0", "10|0", "-5|0" }, Read(movements));
        }

        [Fact]
        public void DiscrepanciesListTheInvoiceWhoseDocumentIsMissing()
        {
            // The first purchase keeps its document, so it must not appear among the
            // discrepancies.
            Invoice<serviceShoppingFactor>("1101", "1", "3100", "1403/10/09");
            string lost = Invoice<serviceShoppingFactor>("1101", "1", "3200", "1403/10/09");
            // Only the second invoice's document lines are removed, so it alone has an invoice
            // amount without a document.
            Database.Run(Database.Catalog, "delete from detailDocumentAccounting where trackingCode=@p0", lost);
            var form = Open<DiscrepanciesInAccountingRecords>();
            Put(form, "textBox3", "طرف عملیات 11");
            Click(form, "button1");
            Assert.Equal(new[] { "3200" }, Column(form, "dataGridView1", "amount"));
            // The listed invoice shows its 3,200 against a document amount of 0.
            Assert.Equal(new[] { "0" }, Column(form, "dataGridView1", "documentAmount"));
            form.Close();
        }
    }
}
