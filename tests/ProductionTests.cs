/*
 * Drives the production screens end to end against the shared test database. The constructor seeds
 * two warehouses, nine goods and opening stock once per run. Helpers then fill a production form
 * line by line and save it, while a timer deals with the check window that saving may leave open.
 * Each test reads warehouse stock, values and production rows straight from the tables. The tests
 * use disjoint goods codes, so the counts each one asserts start from the seed whatever order the
 * tests run in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using accounting.accountings;
using accounting.operations;
using accounting.production;
using Xunit;
using static accounting.Tests.Ui;
using Timer = System.Windows.Forms.Timer;

namespace accounting.Tests
{
    // Production through its screens: inputs leave warehouse 1501, products enter 1502;
    // goods 1501-1509, each input with stock from 1403/09/01, productions dated 1403/09/10.
    [Collection("db")]
    public class ProductionTests
    {
        /// <summary>
        /// Static, so it outlives the per-test instances xUnit creates. The seed inserts fixed
        /// codes and must run only once per run.
        /// </summary>
        static bool seeded;

        public ProductionTests()
        {
            if (seeded) return;
            seeded = true;
            Database.Run(Database.Catalog, "insert into repository (code, storeCode, title, status) values ('1501', '1', N'انبار مواد 15', 1), ('1502', '1', N'انبار محصول 15', 1)");
            for (int code = 1501; code <= 1509; code++)
                Database.Run(Database.Catalog, "insert into commodity (code, storeCode, name, kind, RatioKinds, newPriceOne, taxRate, tollRate, taxStatusSale, tollStatusSale, taxStatusBuy, tollStatusBuy, salable, status) values (@p0, '1', @p1, N'عدد', 1, 0, 0, 0, 0, 0, 0, 0, 1, 1)", code, "کالای " + code);
            // Only inputs get stock, all of it in warehouse 1501, given as goods, count and price
            // (for example 10 of 1501 at 1,000). 1504 gets only 2, so a production needing 3 falls
            // short. 1503, 1505, 1507 and 1509 start empty because they are only ever produced.
            foreach (var seed in new[] { new[] { 1501, 10, 1000 }, new[] { 1502, 10, 500 }, new[] { 1504, 2, 700 }, new[] { 1506, 10, 300 }, new[] { 1508, 10, 1000 } })
                commodityStock.move("1501", seed[0], seed[1], seed[2], "15-seed", "1403/09/01", "140309010000", "buy");
        }

        /// <summary>
        /// Sums remaining over every stock row of the goods in one warehouse. Coalesce turns no
        /// rows into 0, which is how a product never made, or made and taken back, reads.
        /// </summary>
        static double Stock(int goods, string repository = "1501") =>
            Convert.ToDouble(Database.Scalar("select coalesce(sum(remaining),0) from middleCommodityAndRepositoryAndCount where repositoryCode=@p0 and commodityCode=@p1", repository, goods));

        /// <summary>
        /// Reads the first totalPrice row of a product in warehouse 1502. Indexing throws when the
        /// product has no row there.
        /// </summary>
        static string Value(int goods) => Read("select totalPrice from middleCommodityAndRepositoryAndCount where repositoryCode='1502' and commodityCode=@p0", goods)[0];

        /// <summary>
        /// Fills the goods code, the name the constructor seeded for that code and the count, then
        /// button2 adds the line to the form.
        /// </summary>
        static void Line(productionCommodity form, string goods, string counts)
        {
            Put(form, "textBox1", goods);
            Put(form, "textBox2", "کالای " + goods);
            Put(form, "textBox5", counts);
            Click(form, "button2");
        }

        // Runs action and returns its messages; a production check left open with its errors is
        // shown to opened (when given) and closed once it has run.
        static List<string> Checked(Action action, Action<checkingBeforProductionCommodity> opened = null)
        {
            // A Windows Forms timer ticks on the UI thread, so it only runs while the action keeps
            // the message loop pumping.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var check = Application.OpenForms.OfType<checkingBeforProductionCommodity>().FirstOrDefault();
                // Tr is read by reflection. The window is handled only once that thread exists and
                // has finished, so opened sees the check after its work is done.
                var worker = check == null ? null : Field<Thread>(check, "Tr");
                if (worker == null || worker.IsAlive) return;
                // Stopped while opened runs, because opened may pump messages itself and a tick
                // then would handle the same window twice. It is restarted after Close so that a
                // later check in the same action is handled too.
                timer.Stop();
                opened?.Invoke(check);
                check.Close();
                timer.Start();
            };
            timer.Start();
            // Disposing in finally keeps the timer from firing during later tests.
            try { return Dialogs.Run(action); }
            finally { timer.Dispose(); }
        }

        // Dates the production, sets its warehouses and counts and saves it (button8 keeps it unfinished).
        static List<string> Save(productionCommodity form, string counts, string button = "button4", Action<checkingBeforProductionCommodity> opened = null)
        {
            // textBox8 takes the count of product made. textBox3 takes the production date, which
            // falls after the seed's 1403/09/01.
            Put(form, "textBox8", counts);
            Put(form, "textBox3", "1403/09/10");
            // comboBox1 is the warehouse the inputs leave and comboBox2 the one the product
            // enters, both selected by code.
            Field<ComboBox>(form, "comboBox1").SelectedValue = "1501";
            Field<ComboBox>(form, "comboBox2").SelectedValue = "1502";
            // Clicks the named button, so the same helper saves a production as finished with
            // button4 or keeps it with button8.
            return Checked(() => Field<Button>(form, button).PerformClick(), opened);
        }

        static productionCommodity Production(string product, params string[] lines)
        {
            var form = Open<productionCommodity>();
            Put(form, "textBox6", product);
            // lines alternates goods code and count, so an odd length throws at lines[i + 1].
            for (int i = 0; i < lines.Length; i += 2) Line(form, lines[i], lines[i + 1]);
            return form;
        }

        [Fact]
        public void ScreensOpenFromMenu()
        {
            // Each triple names a menu handler, a code and the form type that handler must open.
            OpensFromMenu(
                "ایجادفرمولتولیدToolStripMenuItem_Click", "0701", typeof(productionFormula),
                "لیستفرمولهایتولیدToolStripMenuItem_Click", "0703", typeof(listOfProductionFormula),
                "ویرایشفرمولتولیدToolStripMenuItem_Click", "0702", typeof(listOfProductionFormulaForEdit),
                "تولیدمحصولبافرمولToolStripMenuItem_Click", "0704", typeof(productionWithFormula),
                "ویرایشمحصولبافرمولToolStripMenuItem_Click", "0706", typeof(listOfProductionWithFormula),
                "ثبتنامToolStripMenuItem_Click", "0707", typeof(productionCommodity),
                "ادامهتولیدبهنگامToolStripMenuItem_Click", "0708", typeof(listOfProductionCommodityForContinue),
                "پاسخبهنامههاToolStripMenuItem_Click", "0709", typeof(listOfProductionsForEdit),
                "قیمتگذاریتولیدToolStripMenuItem_Click", "0710", typeof(listOfProductionForCostOf),
                "ویرایشقیمتگذاریتولیدToolStripMenuItem_Click", "0711", typeof(listOfGetCostOfProductionForEdit),
                "گزارشجامعنامههاToolStripMenuItem_Click", "0712", typeof(productionReport));
        }

        [Fact]
        public void FormulaWithTwoInputsMakesThreeUnitsAtTheInputsCostAndIsEdited()
        {
            // textBox6 is the product and textBox4 the title. The lines are per unit made: 2 of
            // 1501 and 1 of 1502.
            var formula = Open<productionFormula>();
            Put(formula, "textBox6", "1503");
            Put(formula, "textBox4", "کیک 15");
            Line(formula, "1501", "2");
            Line(formula, "1502", "1");
            Assert.StartsWith(".فرمول تولید شماره", Click(formula, "button4").Single());
            formula.Close();
            // The saved formula's number is generated, so its code is read back by the unique
            // title.
            string code = Read("select formulaCode from productionFormula where title=N'کیک 15'")[0];

            var form = Open<productionWithFormula>();
            // WhenShown registers what to do once the formula list opens. button7 opens it, and
            // the double click picks the formula by code.
            WhenShown<listOfProductionFormula>(list => DoubleClick(list, "dataGridView1", "formulaCode", code));
            Click(form, "button7");
            Assert.Contains(".تولید شماره", Save(form, "3").Last());
            form.Close();
            // 6 at 1,000 and 3 at 500 make 3 units worth 7,500.
            Assert.Equal(new[] { 4.0, 7.0, 3.0 }, new[] { Stock(1501), Stock(1502), Stock(1503, "1502") });
            // The product's row in 1502 carries the full 7,500 for its 3 units.
            Assert.Equal("7500", Value(1503));
            // Each input line records its count and cost: 2 × 3 = 6 of 1501 at 1,000 is 6,000, and
            // 1 × 3 = 3 of 1502 at 500 is 1,500.
            Assert.Equal(new[] { "1501|6|6000", "1502|3|1500" }, Read("select commadityCode, counts, totalCostOf from detailProduction where commodityProduct=1503 order by commadityCode"));

            var edits = Open<listOfProductionFormulaForEdit>();
            // Editing renames the formula and saves it. The title is stored on every line, so both
            // rows change while their counts stay 2 and 1.
            WhenShown<productionFormula>(f => { Put(f, "textBox4", "کیک 15 ب"); Click(f, "button4"); });
            DoubleClick(edits, "dataGridView1", "formulaCode", code);
            Assert.Equal(new[] { "کیک 15 ب|2", "کیک 15 ب|1" }, Read("select title, counts from productionFormula where formulaCode=@p0 order by id", code));
            edits.Close();
        }

        [Fact]
        public void ProductionPastStockIsStoppedByTheCheckThenKeptAndContinued()
        {
            // Product 1505 needs 3 of 1504 while the seed holds only 2, so the check finds one
            // error.
            var form = Production("1505", "1504", "3");
            string[] row = null;
            var texts = Save(form, "1", "button4", check =>
            {
                // Double-clicking the 1504 row in the check's grid opens the row detail. Its
                // goods, count, unit and warehouse are captured before it is closed.
                WhenShown<detailcommodityRowInFormulaForm>(d => { row = new[] { d.textBox7.Text, d.textBox10.Text, d.comboBox9.Text, d.comboBox8.Text }; d.Close(); });
                DoubleClick(check, "dataGridView1", "commadityCode", "1504");
            });
            Assert.Contains(".لطفاً دقت کنید ! برنامه در بررسی به 1 خطا روبرو شد ", texts);
            Assert.Equal(new[] { "1504", "3", "عدد", "انبار مواد 15" }, row);
            // Stock stays at 2 and no detail rows exist, so the failed check moved nothing.
            Assert.Equal(2, Stock(1504));
            Assert.Empty(Read("select id from detailProduction where commodityProduct=1505"));

            // button8 keeps the production unfinished despite the shortage. Only the ending of its
            // message is asserted.
            Assert.EndsWith("به صورت موقت ذخیره شد", Save(form, "1", "button8").Single());
            form.Close();
            // 5 more at 700, dated 1403/09/02 and so before the production, make 7 available,
            // which covers the 3 needed.
            commodityStock.move("1501", 1504, 5, 700, "15-later", "1403/09/02", "140309020000", "buy");
            var list = Open<listOfProductionCommodityForContinue>();
            // Double-clicking in the continue list opens the kept production, and button4 now
            // finishes it.
            WhenShown<productionCommodity>(f => Checked(() => Click(f, "button4")));
            DoubleClick(list, "dataGridView1", "productName", "کالای 1505");
            Assert.DoesNotContain("کالای 1505", Column(list, "dataGridView1", "productName"));
            list.Close();
            // 7 − 3 leaves 4 of 1504, and 1 unit of 1505 enters 1502.
            Assert.Equal(new[] { 4.0, 1.0 }, new[] { Stock(1504), Stock(1505, "1502") });
        }

        [Fact]
        public void EditingAProductionCorrectsTheStockAndDeletingTakesItBack()
        {
            // 2 units of 1507 from 4 of 1506 at 300 leave 10 − 4 = 6 of 1506.
            var form = Production("1507", "1506", "4");
            Save(form, "2");
            form.Close();
            Assert.Equal(new[] { 6.0, 2.0 }, new[] { Stock(1506), Stock(1507, "1502") });
            var list = Open<listOfProductionsForEdit>();
            // From the edit list, the opened production gets 1506 again with 2 and a product count
            // of 3, and is saved.
            WhenShown<productionCommodity>(f => { Line(f, "1506", "2"); Put(f, "textBox8", "3"); Checked(() => Click(f, "button4")); });
            DoubleClick(list, "dataGridView1", "productName", "کالای 1507");
            Assert.Equal(new[] { 4.0, 3.0 }, new[] { Stock(1506), Stock(1507, "1502") });
            // The added 2 join the 4 as one line: 6 × 300 = 1,800, leaving 10 − 6 = 4 in stock.
            Assert.Equal(new[] { "6|1800" }, Read("select counts, totalCostOf from detailProduction where commodityProduct=1507"));
            // button5 deletes the production. Its inputs go back (4 + 6 = 10), its product leaves
            // (3 → 0) and the production row is gone.
            WhenShown<productionCommodity>(f => Click(f, "button5"));
            DoubleClick(list, "dataGridView1", "productName", "کالای 1507");
            list.Close();
            Assert.Equal(new[] { 10.0, 0.0 }, new[] { Stock(1506), Stock(1507, "1502") });
            Assert.Empty(Read("select id from production where commodityProduct=1507"));
        }

        [Fact]
        public void PricingWaitsForCostPricingTakesThePricedInputsAndIsUndone()
        {
            // 2 of 1508 made one 1509 at 2,000; then 10 at 2,000 were bought dated before it, so
            // that priced in date order the inputs cost (10,000 + 20,000) / 20 = 1,500 a unit.
            var form = Production("1509", "1508", "2");
            // The inputs are taken from the seed at 1,000 each, so the first booked cost is 2 ×
            // 1,000 = 2,000.
            Save(form, "1");
            form.Close();
            // This buy is dated 1403/09/05, before the production's 1403/09/10, so it changes the
            // inputs' cost when priced by date.
            commodityStock.move("1501", 1508, 10, 2000, "15-backdated", "1403/09/05", "140309050000", "buy");
            var list = Open<listOfProductionForCostOf>();
            Put(list, "textBox3", "کالای 1509");
            Click(list, "button1");
            // The first attempt fails the check with one error. Only after
            // GetOfCostOfCommodity_message is opened and its button1 clicked does the same double
            // click price the production.
            Assert.Contains(".لطفاً دقت کنید ! برنامه در بررسی به 1 خطا روبرو شد ", Checked(() => DoubleClick(list, "dataGridView1", "productName", "کالای 1509")));
            Click(Open<GetOfCostOfCommodity_message>(), "button1");
            Assert.Equal(".قیمت گذاری تولید انجام شد", Checked(() => DoubleClick(list, "dataGridView1", "productName", "کالای 1509")).Last());
            list.Close();
            // Status becomes 2. totalCostOf keeps the 2,000 first booked, while pricedTotalCostOf
            // holds 2 × 1,500 = 3,000, which also becomes the product's value in 1502.
            Assert.Equal(new[] { "2|2000|3000" }, Read("select status, totalCostOf, pricedTotalCostOf from production where commodityProduct=1509"));
            Assert.Equal("3000", Value(1509));

            var report = Open<productionReport>();
            Put(report, "textBox3", "کالای 1509");
            Click(report, "button1");
            // Joins the first report row's four columns with | : 1 unit made at 3,000 from 2
            // inputs booked at 2,000.
            Assert.Equal(new[] { "1|3000|2|2000" }, new[] { string.Join("|", new[] { "productCounts", "productCostOf", "counts", "totalCostOf" }.Select(c => Column(report, "dataGridView1", c)[0])) });
            report.Close();

            var undo = Open<listOfGetCostOfProductionForEdit>();
            Put(undo, "textBox3", "کالای 1509");
            Click(undo, "button1");
            var row = Field<DataGridView>(undo, "dataGridView1").Rows[0];
            // pick is private and takes the grid row, so it is called by reflection. Dialogs.Run
            // answers the question it raises with No.
            Dialogs.Run(() => undo.GetType().GetMethod("pick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(undo, new object[] { row }), DialogResult.No);
            Assert.Empty(Column(undo, "dataGridView1", "productName"));
            undo.Close();
            // After the undo, status is back to 1, the priced cost is 0, the value is back to
            // 2,000, and the production has left the undo list.
            Assert.Equal(new[] { "1|2000|0" }, Read("select status, totalCostOf, pricedTotalCostOf from production where commodityProduct=1509"));
            Assert.Equal("2000", Value(1509));
        }
    }
}
