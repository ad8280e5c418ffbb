/*
 * Drives the warehouse screens end to end against the shared test database. The constructor seeds
 * one warehouse, one counterparty and two goods once per run, and each test fills fields, clicks
 * buttons and reads grids through the Ui helpers. Stock and Value then read the stored totals
 * directly. Other tests in the same collection leave rows behind, so every check compares a before
 * and after difference rather than an absolute amount. A dialog handler is always registered with
 * WhenShown before the click or double-click that opens that dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using accounting.operations;
using accounting.repository;
using Xunit;
using static accounting.Tests.Ui;

namespace accounting.Tests
{
    // Warehouse receipts, issue notes and their cartable, pricing of receipts and the warehouse
    // reports, through the screens. Warehouse 8401, goods 8401 and 8402.
    [Collection("db")]
    public class WarehouseTests
    {
        /// <summary>
        /// Id of the seeded accountSide row. It is static, so the seeding runs only for the first
        /// test instance, and zero means nothing is seeded yet.
        /// </summary>
        static int party;

        public WarehouseTests()
        {
            if (party != 0) return;
            Database.Run(Database.Catalog, "insert into repository (code, storeCode, title, status) values ('8401', '1', N'انبار رسیدها', 1)");
            Database.Run(Database.Catalog, "insert into accountSide (storeCode, type, fullName, status) values ('1', '1', N'طرف انبار', 1)");
            // Taken right after the insert, so it assumes the new row holds the highest id.
            party = Convert.ToInt32(Database.Scalar("select max(id) from accountSide"));
            // Both goods are seeded with a price of 5000, zero tax and toll, and salable set.
            foreach (int goods in new[] { 8401, 8402 })
                Database.Run(Database.Catalog, "insert into commodity (code, storeCode, name, kind, RatioKinds, newPriceOne, taxRate, tollRate, taxStatusSale, tollStatusSale, taxStatusBuy, tollStatusBuy, salable, status) values (@p0, '1', @p1, N'عدد', 1, 5000, 0, 0, 0, 0, 0, 0, 1, 1)", goods, "کالای " + goods);
        }

        /// <summary>
        /// Sums remaining over every row of warehouse 8401 for the goods. coalesce turns a goods
        /// with no rows into 0 instead of null.
        /// </summary>
        static double Stock(int goods) => Convert.ToDouble(Database.Scalar("select coalesce(sum(remaining),0) from middleCommodityAndRepositoryAndCount where repositoryCode='8401' and commodityCode=@p0", goods));

        /// <summary>
        /// Same shape as Stock, but sums totalPrice, so it tracks the stored value rather than the
        /// count.
        /// </summary>
        static long Value(int goods) => Convert.ToInt64(Database.Scalar("select coalesce(sum(totalPrice),0) from middleCommodityAndRepositoryAndCount where repositoryCode='8401' and commodityCode=@p0", goods));

        /// <summary>
        /// sql is a column name pasted into the query, while value goes in as a parameter. Ordering
        /// by id desc makes the newest note's trackingCode the scalar, e.g. Last("type", "receipt")
        /// gives the latest receipt.
        /// </summary>
        static string Last(string sql, string value) => (string)Database.Scalar("select trackingCode from repositoryNote where " + sql + "=@p0 order by id desc", value);

        // Types a note into its screen, goods and counts pairs, and saves it; returns the messages.
        static string Note(repositoryNote form, string date, params int[] lines)
        {
            // The warehouse is chosen before any line is added.
            Field<ComboBox>(form, "comboBox1").SelectedValue = "8401";
            Put(form, "textBox1", date);
            // Arguments are read as goods and count pairs in steps of two. For example, 8401, 10
            // adds one line of ten units, and an odd count of arguments would index past the end.
            for (int i = 0; i < lines.Length; i += 2)
            {
                Put(form, "textBox3", lines[i].ToString());
                Put(form, "textBox4", lines[i + 1].ToString());
                Click(form, "button2");
            }
            // Save messages are joined with spaces so callers can search them with Contains.
            return string.Join(" ", Click(form, "button4"));
        }

        // Saves an invoice of two goods (counts of 8401, of 8402) at fee 2000; returns its trackingCode.
        static string Invoice<T>(int a, int b) where T : factorForm, new()
        {
            var form = Open<T>();
            Put(form, "textBox1", party.ToString());
            Put(form, "textBox2", "طرف انبار");
            Field<ComboBox>(form, "comboBox1").SelectedValue = "8401";
            Put(form, "textBox3", "1403/06/10");
            foreach (var line in new[] { new[] { 8401, a }, new[] { 8402, b } })
            {
                // find runs inside Dialogs.Run so any dialog it raises is handled while the goods
                // line is picked.
                Dialogs.Run(() => Call(form, "find", line[0].ToString()));
                Put(form, "textBox8", line[1].ToString());
                Put(form, "textBox10", "2000");
                Click(form, "button3");
            }
            // Single requires exactly one message from the save.
            Assert.Contains("با موفقیت", Click(form, "button5").Single());
            form.Close();
            // The newest factors row is taken as the invoice just saved.
            return (string)Database.Scalar("select trackingCode from factors order by id desc");
        }

        [Fact]
        public void ScreensOpenFromMenu()
        {
            // Arguments come in threes: the menu handler, its argument and the form type it must
            // open.
            OpensFromMenu(
                "رسیدانبارToolStripMenuItem_Click", "", typeof(repositoryDraft),
                "گزارشحـوالـهانبارToolStripMenuItem_Click", "", typeof(repositoryDraftReport),
                "گزارشرسیدهایتلقیقیToolStripMenuItem_Click", "", typeof(ComprehensiveRepositoryReceiptReport),
                "گزارشحوالههایتلفیقیToolStripMenuItem_Click", "", typeof(ComprehensiveRepositoryDraftReport),
                "گزارشحوالهتلفیقیریالیToolStripMenuItem_Click", "", typeof(ComprehensiveRepositoryDraftWithFeeReport),
                "حوالهانبارToolStripMenuItem_Click", "", typeof(repositoryReceipt),
                "گزارشرسیدانبارToolStripMenuItem_Click", "", typeof(repositoryReceiptReport),
                "ویرایشرسیدانبارToolStripMenuItem_Click", "", typeof(listOfRepositoryReceiptForEdit),
                "گزارشرسیدتلفیقیریالیToolStripMenuItem_Click", "", typeof(ComprehensiveRepositoryReceiptWithFeeReport),
                "ریالیکردنرسیدانبارToolStripMenuItem_Click", "", typeof(listOfReceiptToRialy),
                "برگشتازریالیکردنرسیدانبارToolStripMenuItem_Click", "", typeof(listOfReialyReceiptToReturned),
                "ویرایشحوالهانبارToolStripMenuItem_Click", "", typeof(listOfRepositoryDraftForEdit),
                "گزارشحوالههایخروجیToolStripMenuItem_Click", "", typeof(repositoryDraftEntryReport),
                "گزارشحوالهتلفیقیخروجیToolStripMenuItem_Click", "", typeof(ComprhensiveRepositoryDraftEntryReport));
        }

        [Fact]
        public void WithDraftByHandASaleOfTwoGoodsWaitsInTheCartableAndMovesStockWhenConfirmed()
        {
            // With this flag set, invoices create notes that wait for confirmation instead of
            // moving stock. The finally block restores it even when an assert fails.
            setting.draftCommodityByHandle = true;
            try
            {
                double a = Stock(8401), b = Stock(8402);
                // A buy of five of each goods; the next assert shows stock stays unchanged until
                // the note is confirmed.
                string buy = Invoice<basicInformation.entryBuyCommadity>(5, 5);
                Assert.Equal(a, Stock(8401));
                var receipt = Open<repositoryReceipt>();
                // Registered after the receipt opens but before button7 shows the note list. The
                // handler picks the note created for the buy invoice.
                WhenShown<noteList>(l => DoubleClick(l, "dataGridView1", "trackingCode", Last("factorTrackingCode", buy)));
                Click(receipt, "button7");
                Assert.Contains("با موفقیت", Click(receipt, "button4").Single());
                receipt.Close();
                // Confirming the receipt adds the five units of each goods.
                Assert.Equal(new[] { a + 5, b + 5 }, new[] { Stock(8401), Stock(8402) });
                // Each goods line keeps the invoice fee of 2000, recorded in costOfCommodity under
                // the note's trackingCode.
                Assert.Equal(new[] { "2000", "2000" }, Read("select fee from costOfCommodity where trackingCode=@p0", Last("factorTrackingCode", buy)));

                // Sells 2 of 8401 and 3 of 8402; like the buy, stock does not move yet.
                string sale = Invoice<sellingFactor>(2, 3), note = Last("factorTrackingCode", sale);
                Assert.Equal(new[] { a + 5, b + 5 }, new[] { Stock(8401), Stock(8402) });
                var cartable = Open<repositoryDraft>();
                // The double-click opens the note form, and this handler saves it, which confirms
                // the issue.
                WhenShown<repositoryNote>(f => Click(f, "button4"));
                DoubleClick(cartable, "dataGridView1", "trackingCode", note);
                Assert.DoesNotContain(note, Column(cartable, "dataGridView1", "trackingCode"));
                cartable.Close();
                // Worked through: a+5-2 = a+3 and b+5-3 = b+2.
                Assert.Equal(new[] { a + 3, b + 2 }, new[] { Stock(8401), Stock(8402) });

                // Deleting the sale takes back its note and the stock it moved.
                var form = new sellingFactor { trackingCode = sale };
                // Setting trackingCode before Show makes the form work on the saved sale, and
                // button7 then deletes it.
                form.Show();
                Click(form, "button7");
                // Only the sale's movement is undone; the five received units remain.
                Assert.Equal(new[] { a + 5, b + 5 }, new[] { Stock(8401), Stock(8402) });
                Assert.Empty(Read("select * from repositoryNote where factorTrackingCode=@p0", sale));
                // Cost rows are keyed by the note's trackingCode, not the invoice's.
                Assert.Empty(Read("select * from costOfCommodity where trackingCode=@p0", note));
            }
            finally
            {
                setting.draftCommodityByHandle = false;
            }
        }

        [Fact]
        public void AReceiptTypedByHandRaisesStockEditingCorrectsItDeletingTakesItBack()
        {
            double before = Stock(8401);
            var form = Open<repositoryReceipt>();
            Assert.Contains("با موفقیت", Note(form, "1403/06/11", 8401, 10));
            form.Close();
            Assert.Equal(before + 10, Stock(8401));
            // The receipt just saved is the newest one of type receipt.
            string tc = Last("type", "receipt");

            var list = Open<listOfRepositoryReceiptForEdit>();
            // The handler selects the first row's commodity cell before button3, then re-enters
            // 8401 with count 4 and saves through Note.
            WhenShown<repositoryNote>(f =>
            {
                var grid = Field<DataGridView>(f, "dataGridView1");
                grid.CurrentCell = grid.Rows[0].Cells["commodity"];
                Click(f, "button3");
                Note(f, "1403/06/11", 8401, 4);
            });
            DoubleClick(list, "dataGridView1", "trackingCode", tc);
            // Stock is before+4, not before+14, so the edit replaced the ten units instead of
            // adding to them.
            Assert.Equal(before + 4, Stock(8401));
            // Opening the same note again and clicking button5 removes it, which the next three
            // asserts check.
            WhenShown<repositoryNote>(f => Click(f, "button5"));
            DoubleClick(list, "dataGridView1", "trackingCode", tc);
            Assert.DoesNotContain(tc, Column(list, "dataGridView1", "trackingCode"));
            list.Close();
            Assert.Equal(before, Stock(8401));
            Assert.Empty(Read("select * from costOfCommodity where trackingCode=@p0", tc));
        }

        [Fact]
        public void PricingAReceiptAndUndoingItLeavesNoValueBehind()
        {
            var form = Open<repositoryReceipt>();
            Note(form, "1403/06/12", 8402, 4);
            form.Close();
            string tc = Last("type", "receipt");
            // Value baseline for 8402 before pricing.
            long value = Value(8402);

            var pricing = Open<listOfReceiptToRialy>();
            // The fee is typed with a thousands separator; four units at 3000 give the 12000
            // checked below.
            Put(pricing, "textBox5", "3,000");
            // Double-clicking the row both prices the receipt and returns exactly one message; the
            // priced receipt then leaves the list.
            Assert.Contains("ریالی شد", DoubleClick(pricing, "dataGridView1", "trackingCode", tc).Single());
            Assert.DoesNotContain(tc, Column(pricing, "dataGridView1", "trackingCode"));
            pricing.Close();
            Assert.Equal(value + 12000, Value(8402));
            Assert.Equal(new[] { "3000" }, Read("select fee from costOfCommodity where trackingCode=@p0", tc));

            var undo = Open<listOfReialyReceiptToReturned>();
            Assert.Contains("برگشت داده شد", DoubleClick(undo, "dataGridView1", "trackingCode", tc).Single());
            undo.Close();
            Assert.Equal(value, Value(8402));
            // Undoing sets the cost fee back to 0.
            Assert.Equal(new[] { "0" }, Read("select fee from costOfCommodity where trackingCode=@p0", tc));
            // Read returns each row as its columns joined by "|", so both fee and totalPrice of
            // the note must be 0.
            Assert.Equal(new[] { "0|0" }, Read("select fee, totalPrice from repositoryNote where trackingCode=@p0", tc));
        }

        [Fact]
        public void EachReportShowsTheRowsOfItsDatesAndAnEmptyRangeNone()
        {
            var form = Open<repositoryReceipt>();
            // The date 1403/07/07 is used only here, so each report should find just this test's
            // rows.
            Note(form, "1403/07/07", 8401, 7);
            form.Close();
            var cartable = Open<repositoryDraft>();
            // button4 on the cartable opens an empty note form; the handler issues one unit and
            // closes it.
            WhenShown<repositoryNote>(f => { Note(f, "1403/07/07", 8401, 1); f.Close(); });
            Click(cartable, "button4");
            cartable.Close();
            // All eight reports share the same field and button names, so one loop checks them
            // all.
            foreach (var type in new[] { typeof(repositoryReceiptReport), typeof(repositoryDraftReport), typeof(repositoryDraftEntryReport), typeof(ComprehensiveRepositoryReceiptReport),
                typeof(ComprehensiveRepositoryDraftReport), typeof(ComprhensiveRepositoryDraftEntryReport), typeof(ComprehensiveRepositoryReceiptWithFeeReport), typeof(ComprehensiveRepositoryDraftWithFeeReport) })
            {
                var report = (Form)Activator.CreateInstance(type);
                report.Show();
                Put(report, "textBox1", "1403/07/07");
                Put(report, "textBox2", "1403/07/07");
                Put(report, "textBox3", "8401");
                // button1 runs the search with no message, and exactly one 8401 row must appear.
                Assert.Empty(Click(report, "button1"));
                Assert.Equal(new[] { "8401" }, Column(report, "dataGridView1", "commodityCode"));
                // button2 must also finish without a message.
                Assert.Empty(Click(report, "button2"));
                // A range with no notes must leave the grid empty.
                Put(report, "textBox1", "1403/12/01");
                Put(report, "textBox2", "1403/12/29");
                Assert.Empty(Click(report, "button1"));
                Assert.Empty(Column(report, "dataGridView1", "commodityCode"));
                report.Close();
            }
        }

        [Fact]
        public void AnIssueNotePastStockIsRefusedUnlessNegativeSalesAllowed()
        {
            // refused holds the stock read right after the rejected save.
            double before = Stock(8402), refused = 0;
            var cartable = Open<repositoryDraft>();
            var texts = new System.Collections.Generic.List<string>();
            WhenShown<repositoryNote>(f =>
            {
                // The count is one more than current stock, so the save must be refused. Math.Max
                // keeps the count at least 1 when stock is already below zero.
                texts.Add(Note(f, "1403/06/13", 8402, (int)Math.Max(before, 0) + 1));
                refused = Stock(8402);
                // Negative sales are allowed only around the retry and switched off again inside
                // the handler.
                setting.possibilityOfNegativeSales = true;
                texts.AddRange(Click(f, "button4"));
                setting.possibilityOfNegativeSales = false;
                f.Close();
            });
            // texts collects messages from both the handler's saves and the cartable click.
            texts.AddRange(Click(cartable, "button4"));
            cartable.Close();
            Assert.Contains(texts, t => t.Contains("کافی نیست"));
            // The refused save left stock untouched.
            Assert.Equal(before, refused);
            // Stock below zero shows the retry went through.
            Assert.True(Stock(8402) < 0);

            var list = Open<listOfRepositoryDraftForEdit>();
            WhenShown<repositoryNote>(f => Click(f, "button5"));
            // The newest note of type draft is the issue just saved; deleting it restores the
            // starting stock.
            DoubleClick(list, "dataGridView1", "trackingCode", Last("type", "draft"));
            list.Close();
            Assert.Equal(before, Stock(8402));
        }
    }
}
