/*
 * Exercises the edit pickers. Each test saves two records through the ordinary entry screens,
 * opens the list screen filtered by a tag all seeded names share, and edits the second record on
 * the screen the double-click opens. It then checks what saving again does to stock counts,
 * accounting document lines and stored rows, and that a record whose document is confirmed is
 * refused. Seed rows and the party are created once per run and shared by every test in the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using accounting.basicInformation;
using accounting.edit;
using accounting.edit.cost;
using accounting.edit.factorPerInvoice;
using accounting.edit.factorReturnFormSelling;
using accounting.edit.factorReturnFormShopping;
using accounting.edit.factorSelling;
using accounting.edit.factorSellingService;
using accounting.edit.factorShoppingService;
using accounting.edit.incoming;
using accounting.edit.installment;
using accounting.edit.peyment;
using accounting.edit.received;
using accounting.edit.transfer;
using accounting.edit.transferRepositoryToRepository;
using accounting.menu;
using accounting.operations;
using accounting.operations.cost;
using accounting.treasury.installment;
using Xunit;
using static accounting.Tests.Ui;

namespace accounting.Tests
{
    // The pickers of «ویرایشات» and the edit modes they open. Its names hold «و16»
    // (which every list is filtered by); codes 1601-1602.
    [Collection("db")]
    public class EditsTests
    {
        /// <summary>
        /// Set after the first seeding and kept across test instances, so the seed is inserted once
        /// per run. It holds what TreasuryTests.Party returns, used below as the party's
        /// accountSide id.
        /// </summary>
        static string party;

        public EditsTests()
        {
            // xUnit builds a new instance for each test; without this check the fixed codes would
            // be inserted again.
            if (party != null) return;
            foreach (string sql in new[] {
                "insert into repository (code, storeCode, title, status) values ('1601', '1', N'انبار و16', 1), ('1602', '1', N'انبار دوم و16', 1)",
                "insert into commodityUnit (code, storeCode, title, status) values ('1601', '1', N'عدد و16', 1)",
                "insert into commodityGroup (code, storeCode, title, status) values ('1601', '1', N'گروه و16', 1)",
                "insert into commodity (code, storeCode, subcode, name, kindCode, kind, kindCode2, groupCode, RatioKinds, alirtMinimumCount, alirtMaximumCount, newPriceOne, newPriceTwo, newPriceThree, taxRate, tollRate, taxStatusSale, tollStatusSale, taxStatusBuy, tollStatusBuy, salable, status) values (1601, '1', 'k1601', N'کالای و16', '1601', N'عدد و16', '1601', '1601', 1, 0, 0, 2000, 0, 0, 0, 0, 0, 0, 0, 0, 1, 1)",
                "insert into services (code, storeCode, name, price, status) values ('1601', '1', N'خدمت و16', 5000, 1), ('1602', '1', N'خدمت دوم و16', 6000, 1)",
                "insert into cash (code, storeCode, titleCash, status) values ('1601', '1', N'صندوق و16', 1)",
                "insert into cost (code, storeCode, titleCost, status) values ('1601', '1', N'مرکز و16', 1)",
                "insert into accountSide (storeCode, type, fullName, status) values ('1', '1', N'مشتری دوم و16', 1), ('1', '2', N'تامین کننده و16', 1)" })
                Database.Run(Database.Catalog, sql);
            party = TreasuryTests.Party("طرف و16");
        }

        /// <summary>
        /// The tracking code of the row with the highest id, that is, the record just saved.
        /// </summary>
        static string Last(string table) => Read("select trackingCode from " + table + " where id=(select max(id) from " + table + ")")[0];

        /// <summary>
        /// Each line comes back as heading|detail|debtor|creditor, in heading order so comparisons
        /// do not depend on insertion order.
        /// </summary>
        static string[] Document(string trackingCode) =>
            Read("select headingCode, detailCode, debtor, creditor from detailDocumentAccounting where trackingCode=@p0 order by headingCode", trackingCode);

        /// <summary>
        /// The remaining count of goods 1601 in the given repository.
        /// </summary>
        static double Stock(string repository) =>
            Convert.ToDouble(Database.Scalar("select remaining from middleCommodityAndRepositoryAndCount where repositoryCode=@p0 and commodityCode=1601", repository));

        /// <summary>
        /// Marks every line of the record's document confirmed, after which the edit screens refuse
        /// to change it.
        /// </summary>
        static void Confirm(string trackingCode) =>
            Database.Run(Database.Catalog, "update detailDocumentAccounting set confirmStatus=1 where trackingCode=@p0", trackingCode);

        // Opens list L filtered by «و16», checks that it lists both records and double-clicks the
        // second; edit runs on the screen S it opens. Returns the messages shown, joined.
        static string Edit<L, S>(string[] records, Func<S, List<string>> edit) where L : Form, new() where S : Form
        {
            var list = Open<L>();
            Put(list, "textBox3", "و16");
            Click(list, "button1");
            // Every given record must be listed; other rows may be listed too.
            Assert.Empty(records.Except(Column(list, "dataGridView1", "trackingCode")));
            var texts = new List<string>();
            // Registered before the double-click because the double-click is what shows S; the
            // callback collects S's messages and closes it.
            WhenShown<S>(s => { texts.AddRange(edit(s)); s.Close(); });
            // Only the second record is opened, so the first stays as saved.
            texts.AddRange(DoubleClick(list, "dataGridView1", "trackingCode", records[1]));
            list.Close();
            // Joined with spaces so callers can search for part of a message.
            return string.Join(" ", texts);
        }

        /// <summary>
        /// A purchase from the seeded party into repository 1601 of one line of goods 1601 at 100
        /// each; returns its tracking code.
        /// </summary>
        static string Buy(string counts)
        {
            var form = Open<entryBuyCommadity>();
            Put(form, "textBox1", party);
            Put(form, "textBox2", "طرف و16");
            Field<ComboBox>(form, "comboBox1").SelectedValue = "1601";
            Put(form, "textBox3", "1403/09/01");
            Line(form, counts);
            Click(form, "button5");
            form.Close();
            return Last("factors");
        }

        static void Line(factorForm form, string counts)
        {
            // find looks the goods up by code; it runs under Dialogs.Run so any message it raises
            // does not block.
            Dialogs.Run(() => Call(form, "find", "1601"));
            Put(form, "textBox8", counts);
            Put(form, "textBox10", "100");
            Click(form, "button3");
        }

        static string Note(string counts)
        {
            var form = Open<transferBetweenRepository>();
            // Moves goods 1601 from repository 1601 to 1602.
            Field<ComboBox>(form, "comboBox1").SelectedValue = "1601";
            Field<ComboBox>(form, "comboBox2").SelectedValue = "1602";
            Put(form, "textBox3", "1403/09/02");
            NoteLine(form, counts);
            Click(form, "button4");
            form.Close();
            return Last("stockNotes");
        }

        static void NoteLine(stockNote form, string counts)
        {
            Put(form, "textBox1", "1601");
            Put(form, "textBox2", "کالای و16");
            Put(form, "textBox5", counts);
            Click(form, "button2");
        }

        [Fact]
        public void ScreensOpenFromMenuAndToolbar()
        {
            // Triples of handler, access code and screen type. Toolbar buttons open the same
            // screens under the same codes, and three edit lists have no code.
            OpensFromMenu(
                "ویرایشمشتریToolStripMenuItem_Click", "0301", typeof(customerEdit), "ویرایشکارمندToolStripMenuItem_Click", "0302", typeof(employeeEdit),
                "toolStripMenuItem1_Click", "0303", typeof(providerEdit), "ویرایشکالاوخدماتToolStripMenuItem_Click", "0318", typeof(editCommadity),
                "toolStripButton11_Click", "0318", typeof(editCommadity), "ویرایشخدماتToolStripMenuItem_Click", "0319", typeof(editServices),
                "ویرایشفاکتورهایخریدToolStripMenuItem_Click", "0308", typeof(listOfShoppingForEditing), "ویرایشفاکتورفروشToolStripMenuItem_Click", "0307", typeof(listOfSellingForEditing),
                "toolStripButton9_Click", "0307", typeof(listOfSellingForEditing), "ویرایشToolStripMenuItem_Click", "0314", typeof(listOfTransferRepositoryToRepositoryForEditing),
                "ویرایشفاکتوربرگشتازخریدToolStripMenuItem_Click", "0312", typeof(listOfReturnFormShoppingForEdit), "ویرایشفاکتوربرگشتازفروشToolStripMenuItem_Click", "0311", typeof(listOfReturnFormSellingForEdit),
                "ویرایشدریافتیهاToolStripMenuItem_Click", "0304", typeof(listOfReceivedForEdit), "toolStripButton7_Click", "0304", typeof(listOfReceivedForEdit),
                "ویرایشپرداختیهاToolStripMenuItem_Click", "0305", typeof(listOfPeymentForEdit), "toolStripButton8_Click", "0305", typeof(listOfPeymentForEdit),
                "ویرایشفاکتورفروشخدماتToolStripMenuItem_Click", "0309", typeof(listOfServiceSellingForEditing), "toolStripButton10_Click", "0309", typeof(listOfServiceSellingForEditing),
                "ویرایشفاکتورخریدخدماتToolStripMenuItem_Click", "0310", typeof(listOfServiceShoppingForEditing), "ویرایشانتقالیهاToolStripMenuItem_Click", "0306", typeof(listOfTransferForEdit),
                "ویرایشهزینهToolStripMenuItem_Click", "0313", typeof(listOfCostForEditing), "ویرایشپیشفاکتورفروشکالاToolStripMenuItem_Click", "", typeof(listOfPerInvoice),
                "ویرایشدرآمدToolStripMenuItem_Click", "", typeof(listOfIncomingForEditing), "ویرایشاقساطToolStripMenuItem_Click", "", typeof(listOfInstallment));
        }

        [Fact]
        public void PartiesGoodsAndServicesAreEditedInTheirDefinitionFields()
        {
            Form parties = Open<customerEdit>();
            Put(parties, "textBox7", "و16");
            // Both customers carry the tag; the supplier, of type 2, shows only on providerEdit.
            Assert.Equal(new[] { "مشتری دوم و16", "طرف و16" }, Column(parties, "dataGridView1", "fullName"));
            // Row 1 is the party created by TreasuryTests.Party.
            Call(parties, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(0, 1));
            Put(parties, "textBox3", "0211600");
            Assert.Equal(".ویرایش طرف حساب با موفقیت انجام شده است", Click(parties, "button1").Last());
            // The party keeps type 1 and gets the new phone.
            Assert.Equal(new[] { "1|0211600" }, Read("select type, phone from accountSide where id=@p0", party));
            parties.Close();
            parties = Open<providerEdit>();
            Put(parties, "textBox7", "و16");
            Assert.Equal(new[] { "تامین کننده و16" }, Column(parties, "dataGridView1", "fullName"));
            parties.Close();

            var goods = Open<editCommadity>();
            // Registered before button2, which shows the goods menu; double-clicking 1601 there
            // loads that goods into the form.
            WhenShown<commodityMenu>(m => DoubleClick(m, "dataGridView1", "code", "1601"));
            Click(goods, "button2");
            Assert.Equal("کالای و16", Field<TextBox>(goods, "textBox2").Text);
            Put(goods, "textBox8", "2500");
            Assert.Equal("کالای کالای و16 با کد 1601 ویرایش شد", Click(goods, "button1").Single());
            // Only the price changed; subcode keeps k1601.
            Assert.Equal(new[] { "k1601|2500" }, Read("select subcode, newPriceOne from commodity where code=1601"));
            goods.Close();

            var services = Open<editServices>();
            // The row is located by code because the grid may list other services.
            int row = Array.IndexOf(Column(services, "dataGridView1", "code"), "1602");
            Call(services, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(0, row));
            Put(services, "textBox3", "6500");
            Assert.Equal(".ویرایش خدمت با موفقیت انجام شده است", Click(services, "button1").Single());
            Assert.Equal(new[] { "خدمت دوم و16|6500" }, Read("select name, price from services where code='1602'"));
            services.Close();
        }

        [Fact]
        public void InvoicesAndTransferNotesAreOpenedFromTheirListsAndMoveStockAgain()
        {
            // Two purchases of 4 and 6; the second one is edited.
            string[] buys = { Buy("4"), Buy("6") };
            double stock = Stock("1601");
            Assert.Contains("با موفقیت ثبت شد", Edit<listOfShoppingForEditing, entryBuyCommadity>(buys, f =>
            {
                var grid = Field<DataGridView>(f, "dataGridView1");
                // Selects the first line so that button4 acts on it before a line of 9 is added in
                // its place.
                grid.CurrentCell = grid.Rows[0].Cells["commodity"];
                Click(f, "button4");
                Line(f, "9");
                return Click(f, "button5");
            }));
            // Stock rises by 9 − 6 = 3, the difference between the new count and the old one.
            Assert.Equal(stock + 3, Stock("1601"));
            // Zero lines are dropped; 9 × 100 = 900 is debited to 10301 and credited to the party
            // on 20101.
            Assert.Equal(new[] { "10301||900|0", "20101|" + party + "|0|900" }, Document(buys[1]).Where(l => !l.EndsWith("|0|0")));
            Confirm(buys[1]);
            // Once the purchase is confirmed, saving it again is refused.
            Assert.Contains("تایید شده", Edit<listOfShoppingForEditing, entryBuyCommadity>(buys, f => Click(f, "button5")));

            // Notes of 2 and 3 moving goods from 1601 to 1602; the second is edited down to 1.
            string[] notes = { Note("2"), Note("3") };
            stock = Stock("1602");
            Edit<listOfTransferRepositoryToRepositoryForEditing, transferBetweenRepository>(notes, f =>
            {
                Click(f, "button3");
                NoteLine(f, "1");
                return Click(f, "button4");
            });
            // Repository 1602 loses 3 − 1 = 2.
            Assert.Equal(stock - 2, Stock("1602"));
            // Only the new line remains on the note.
            Assert.Equal(new[] { "1" }, Read("select counts from stockNotes where trackingCode=@p0", notes[1]));
        }

        [Fact]
        public void ReceiptsAndCostsAreOpenedFromTheirListsAndPostedAgain()
        {
            var receipts = new string[2];
            for (int i = 0; i < 2; i++)
            {
                var f = Open<operations.received.received>();
                TreasuryTests.Pick(f, "button1", 0, "dataGridView1", "id", party);
                TreasuryTests.Pick(f, "button2", 0, "dataGridView2", "code", "1601");
                Put(f, "textBox3", "1403/09/03");
                // One check per receipt, coded 16-0 and 16-1, for 3000.
                Field<DataGridView>(f, "dataGridView1").Rows.Add("16-" + i, "ملت", "1403/10/01", "3000", "");
                Click(f, "button3");
                f.Close();
                receipts[i] = Last("receivedFromAccountSide");
            }
            Edit<listOfReceivedForEdit, operations.received.received>(receipts, f =>
            {
                Field<DataGridView>(f, "dataGridView1").Rows[0].Cells["amount"].Value = "3500";
                return Click(f, "button3");
            });
            // The edited check holds 3500 with status 0.
            Assert.Equal(new[] { "3500|0" }, Read("select amount, statusCode from receivedCheckFromAccountSide where checkCode='16-1'"));
            // The party is credited on 10201 and 10202 with detail 1601 is debited, both by the
            // new amount.
            Assert.Equal(new[] { "10201|" + party + "|0|3500", "10202|1601|3500|0" }, Document(receipts[1]));

            var costs = new string[2];
            for (int i = 0; i < 2; i++)
            {
                var f = Open<costEntry>();
                TreasuryTests.Pick(f, "button1", 0, "dataGridView4", "code", "1601");
                TreasuryTests.Pick(f, "button2", 1, "dataGridView2", "code", "1601");
                Put(f, "textBox5", "1000");
                Put(f, "textBox6", "1403/09/04");
                Click(f, "button3");
                f.Close();
                costs[i] = Last("costs");
            }
            Edit<listOfCostForEditing, costEntry>(costs, f =>
            {
                Put(f, "textBox5", "1200");
                return Click(f, "button3");
            });
            // The cost of 1200 is debited on 50201 and credited on 10101, both with detail 1601.
            Assert.Equal(new[] { "10101|1601|0|1200", "50201|1601|1200|0" }, Document(costs[1]));
            Confirm(costs[1]);
            // button4 on a confirmed cost is refused.
            Assert.Contains("تایید شده", Edit<listOfCostForEditing, costEntry>(costs, f => Click(f, "button4")));
        }

        [Fact]
        public void InstalmentPlanKeepsItsReceivedPartsWhenEdited()
        {
            var plans = new string[2];
            for (int i = 0; i < 2; i++)
            {
                var f = Open<InstallmentBooklet>();
                TreasuryTests.Pick(f, "button1", 0, "dataGridView1", "id", party);
                // 9000 in 3 parts, one a month from the first date.
                Put(f, "textBox3", "9000");
                Put(f, "textBox4", "3");
                Put(f, "textBox5", "1403/09/01");
                Click(f, "button3");
                f.Close();
                plans[i] = Last("Installment");
            }
            // Its first part is received.
            Database.Run(Database.Catalog, "update detailInstallment set status=1 where id=(select min(d.id) from detailInstallment d join Installment i on i.id=d.installmentCode where i.trackingCode=@p0)", plans[1]);

            // The total is raised to 12000 and saved again.
            Edit<listOfInstallment, InstallmentBooklet>(plans, f =>
            {
                Put(f, "textBox3", "12000");
                return Click(f, "button3");
            });
            // The received part keeps its date, 3000 and status; the other 12000 − 3000 = 9000 is
            // split into two parts of 4500 in the following months.
            Assert.Equal(new[] { "1403/09/01|3000|True", "1403/10/01|4500|False", "1403/11/01|4500|False" },
                Read("select d.history, d.eachPay, d.status from detailInstallment d join Installment i on i.id=d.installmentCode where i.trackingCode=@p0 order by d.history", plans[1]));
            // A plan with a received part cannot be deleted with button5.
            Assert.Contains("حذف آن ممکن نیست", Edit<listOfInstallment, InstallmentBooklet>(plans, f => Click(f, "button5")));
        }
    }
}
