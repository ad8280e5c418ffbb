/*
 * Drives the treasury screens through their own controls and then checks the rows they write, with
 * each flow posting through the real database. The constructor seeds shared cash boxes, a bank
 * account, a POS and a cheque book once. Helpers open pickers (Pick), post receipts (Receive), run
 * one cheque step (Step) and take a step back (RemoveLastStep). The tests chain them: a receipt
 * creates cheques that later steps move, and each step's tracking code leads to its document
 * lines. Rows are compared as pipe-joined columns, and the trailing documentCode is cut off with
 * LastIndexOf('|') where it varies.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using accounting.menu;
using accounting.operations.peyment;
using accounting.operations.received;
using accounting.operations.transfer;
using accounting.treasury;
using accounting.treasury.installment;
using Xunit;
using static accounting.Tests.Ui;

namespace accounting.Tests
{
    // Treasury: receipts, payments, transfers, cheque steps, instalments. Codes start with 12.
    [Collection("db")]
    public class TreasuryTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, and the "db" collection shares one database,
        /// so the check on cash box 121 makes the seeding run only once. Every later test relies on
        /// boxes 121/122, account 121 and cheque serials 7120001–7120050.
        /// </summary>
        public TreasuryTests()
        {
            // If only some of these rows already exist, the guard is still true and none are
            // inserted. The guard keys on cash box 121 alone.
            if (Read("select code from cash where code='121'").Length == 0)
                foreach (string sql in new[] {
                    "insert into cash (code, storeCode, titleCash, status) values ('121', '1', N'صندوق 121', 1), ('122', '1', N'صندوق 122', 1)",
                    "insert into declareBankAccount (code, storeCode, titleAccountBankNumber, status) values ('121', '1', N'حساب 121', 1)",
                    "insert into declarePOS (code, storeCode, titlePOS, bankAccountCode, status) values ('121', '1', N'کارتخوان 121', '121', 1)",
                    "insert into declareCheck (code, storeCode, bankAccountCode, fromSerial, toSerial, status) values ('121', '1', '121', 7120001, 7120050, 1)" })
                    Database.Run(Database.Catalog, sql);
        }

        internal static string Party(string name)
        {
            // Party names differ per test, so max(id) for that name is the row just inserted. The
            // id is then used as the party's detail code in the expected document lines.
            Database.Run(Database.Catalog, "insert into accountSide (storeCode, type, fullName, status) values ('1', '1', @p0, 1)", name);
            return Read("select max(id) from accountSide where fullName=@p0", name)[0];
        }

        // Presses the form's "..." button and picks the row of the picker's grid (tab) whose column holds code.
        internal static void Pick(Form form, string button, int tab, string grid, string column, string code)
        {
            // The handler is registered before the click because the picker only appears when the
            // button is pressed.
            WhenShown<manualFlatHeaderCodeAccountingMenu>(m =>
            {
                // The same picker serves several kinds of target. The tab index chooses which grid
                // is filled, for example 1 for boxes and 2 for bank accounts in the transfer test.
                var tabs = Field<TabControl>(m, "tabControl1");
                tabs.SelectedIndex = tab;
                // The handler is called directly because assigning the index already selected (tab
                // 0) raises no SelectedIndexChanged event, so the grid would stay unfilled.
                Call(m, "tabControl1_SelectedIndexChanged", tabs, EventArgs.Empty);
                DoubleClick(m, grid, column, code);
            });
            Click(form, button);
        }

        /// <summary>
        /// Rows come back in insertion order. The fifth column is the document number, which
        /// Receive's test reads from the first line and others strip off.
        /// </summary>
        static string[] Lines(string trackingCode) =>
            Read("select headingCode, detailCode, debtor, creditor, documentCode from detailDocumentAccounting where trackingCode=@p0 order by id", trackingCode);

        // A receipt dated 1403/05/01 of cash from box 121 and of cheques given as "number:amount:due".
        static string Receive(string party, long cash, params string[] cheques)
        {
            // Only box 121 is ever picked as the cash source. A cash of 0 still posts a receipt
            // made only of cheques.
            var f = Open<received>();
            Pick(f, "button1", 0, "dataGridView1", "id", party);
            Pick(f, "button2", 0, "dataGridView2", "code", "121");
            Put(f, "textBox3", "1403/05/01");
            Put(f, "textBox7", cash.ToString());
            foreach (string[] c in cheques.Select(c => c.Split(':')))
                Field<DataGridView>(f, "dataGridView1").Rows.Add(c[0], "ملت", c[2], c[1], "");
            // Single() also fails the test if the save shows more than one dialog.
            Assert.StartsWith(".ثبت دریافت با موفقیت انجام شد", Click(f, "button3").Single());
            f.Close();
            // The latest receipt for the party is chosen by max(id), so calling Receive twice for
            // one party returns the second tracking code.
            return Read("select trackingCode from receivedFromAccountSide where id=(select max(id) from receivedFromAccountSide where accountSide=@p0)", party)[0];
        }

        // Selects the cheque's row in a step screen, picks its target (if any) and posts the step.
        internal static string Step(checkOperation f, string cheque, int outcome = 0, string grid = null, string code = null)
        {
            // outcome is the combo index of the step's result. The bounce test passes 1 to the
            // status registry, and every other caller passes 0.
            Field<ComboBox>(f, "comboBox1").SelectedIndex = outcome;
            Put(f, "textBox7", "1403/05/10");
            // Only steps that move a cheque somewhere (a bank account or cash box) pass a grid.
            // Clearing a paid cheque or registering a bounce has no target.
            if (grid != null) Pick(f, "button4", 0, grid, "code", code);
            var view = Field<DataGridView>(f, "dataGridView1");
            // First throws if the cheque is not listed, which happens once an earlier step has
            // moved it off this screen's list.
            view.CurrentCell = view.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["checkCode"].Value == cheque).Cells["checkCode"];
            return Click(f, "button5").Single();
        }

        /// <summary>
        /// Each triple gives a main-menu or toolbar handler, the access code it is expected to
        /// check ("" where none is given) and the form type it should open.
        /// </summary>
        [Fact]
        public void ScreensOpenFromTheirMenuItems()
        {
            OpensFromMenu(
                "دریافتToolStripMenuItem_Click", "0601", typeof(received), "toolStripButton16_Click", "0601", typeof(received),
                "پرداختToolStripMenuItem1_Click", "0602", typeof(peyment), "toolStripButton17_Click", "0602", typeof(peyment),
                "انتقالیToolStripMenuItem1_Click", "0603", typeof(FinancialTransfer), "نقدکردنچکToolStripMenuItem_Click", "0604", typeof(checkCashing),
                "خرجچکToolStripMenuItem_Click", "0605", typeof(checkExpence), "برگشتخرجچکToolStripMenuItem_Click", "0606", typeof(comeBackToCheckExpence),
                "انتقالچکبینصندوقهاToolStripMenuItem_Click", "0607", typeof(transferCheckBetweenCash), "ارسالبهبانکToolStripMenuItem_Click", "0608", typeof(sendToBankCheck),
                "تعیینوتکلیفچکToolStripMenuItem_Click", "0609", typeof(checkStatusRegistory), "عودتچکبرگشتیبهصندوقToolStripMenuItem_Click", "0610", typeof(returnToChashReturnedCheck),
                "عودتچکبهطرفحسابToolStripMenuItem_Click", "0611", typeof(comingBackCheckToAccountSide), "چکهایحقوقیشدهToolStripMenuItem_Click", "0612", typeof(lawedChecks),
                "عودتچکهایحقوقیشدهبهصندوقToolStripMenuItem_Click", "0613", typeof(returnLawedChecksToChash), "ثبتعملیاتچکصادرهToolStripMenuItem_Click", "0614", typeof(determiningAndAssigningPaidChecks),
                "حذفعملیاتچکToolStripMenuItem_Click", "0617", typeof(removeOfCheckStatus), "ویرایشوضعیتچکهایپرداختیToolStripMenuItem_Click", "0618", typeof(removeOfStatusPayableChecks),
                "محاسبهراسچکToolStripMenuItem_Click", "", typeof(averageDayOfChecks), "صدوردفترچهاقساطToolStripMenuItem_Click", "", typeof(InstallmentBooklet),
                "گزارشاقساطدریافتیToolStripMenuItem_Click", "", typeof(installmentReport), "دریافتاقساطToolStripMenuItem_Click", "", typeof(listOfInstallmentToRecive));
        }

        /// <summary>
        /// Cash 5000 plus cheques 3000 and 2000 gives the party a single credit of 10000 against
        /// three debit lines.
        /// </summary>
        [Fact]
        public void ReceiptOfCashAndTwoChequesIsSavedCopiedPostedEditedAndDeleted()
        {
            string party = Party("مشتری 12a");
            string tracking = Receive(party, 5000, "12a-1:3000:1403/06/01", "12a-2:2000:1403/07/01");
            // Both cheques start with status 0 and sit in box 121, the receipt's cash box.
            Assert.Equal(new[] { "12a-1|3000|0|121|1403/06/01", "12a-2|2000|0|121|1403/07/01" }, Read("select checkCode, amount, statusCode, detailCode, dueDate from receivedCheckFromAccountSide where trackingCode=@p0 order by id", tracking));
            // Each received cheque is also copied to the Recent table.
            Assert.Equal(2, Read("select id from receivedCheckFromAccountSideRecent where trackingCode=@p0", tracking).Length);
            string[] lines = Lines(tracking);
            string doc = lines[0].Split('|')[4];
            Assert.Equal(new[] { "10101|121|5000|0|" + doc, "10202|121|3000|0|" + doc, "10202|121|2000|0|" + doc, "10201|" + party + "|0|10000|" + doc }, lines);

            // Edit mode: the saved receipt is loaded, saved again under the same document number.
            var e = new received { editTrackingCode = tracking };
            e.Show();
            Application.DoEvents();
            // Amounts are shown with thousands separators. textBox9 holds the total, 5000 + 3000 +
            // 2000.
            Assert.Equal(new[] { "مشتری 12a", "5,000", "10,000" }, new[] { "textBox2", "textBox7", "textBox9" }.Select(b => Field<TextBox>(e, b).Text));
            Put(e, "textBox7", "6000");
            Click(e, "button3");
            Assert.Equal("10101|121|6000|0|" + doc, Lines(tracking)[0]);
            // After the edit the party's credit becomes 6000 + 3000 + 2000 = 11000, on the fourth
            // line and under the same document.
            Assert.Equal("10201|" + party + "|0|11000|" + doc, Lines(tracking)[3]);
            // Saving the edit must not add further Recent copies of the cheques.
            Assert.Equal(2, Read("select id from receivedCheckFromAccountSideRecent where trackingCode=@p0", tracking).Length);

            // A confirmed document is neither edited nor deleted; deleting takes all back.
            Database.Run(Database.Catalog, "update detailDocumentAccounting set confirmStatus=1 where trackingCode=@p0", tracking);
            e = new received { editTrackingCode = tracking };
            e.Show();
            Assert.Contains(".لطفاً دقت کنید! سند این عملیات تایید شده یا خزانه داری بسته است، ویرایش و حذف امکان پذیر نمی باشد", Click(e, "button4"));
            Database.Run(Database.Catalog, "update detailDocumentAccounting set confirmStatus=0 where trackingCode=@p0", tracking);
            // With the confirmation cleared, the delete has to remove the receipt, its cheques,
            // their copies and its document lines.
            Click(e, "button4");
            foreach (string table in new[] { "receivedFromAccountSide", "receivedCheckFromAccountSide", "receivedCheckFromAccountSideRecent", "detailDocumentAccounting" })
                Assert.Empty(Read("select trackingCode from " + table + " where trackingCode=@p0", tracking));
        }

        [Fact]
        public void PaymentOfCashOwnChequeAndTransferIsSavedCopiedAndPosted()
        {
            string party = Party("تامین کننده 12b");
            var f = Open<peyment>();
            Pick(f, "button1", 0, "dataGridView1", "id", party);
            Pick(f, "button2", 0, "dataGridView2", "code", "121");
            Put(f, "textBox3", "1403/05/02");
            Put(f, "textBox7", "1000");
            var cheques = Field<DataGridView>(f, "dataGridView1");
            // Cheque 99999 lies outside the seeded book's serial range, so the save is refused
            // before anything is written.
            cheques.Rows.Add("99999", "", "1403/08/01", "4000", "");
            Assert.Equal(new[] { ".لطفاً دقت کنید! چک شماره 99999 در دسته چک های فروشگاه نیست" }, Click(f, "button3"));
            cheques.Rows[0].Cells["checkCode"].Value = "7120001";
            Field<DataGridView>(f, "dataGridView2").Rows.Add("121", "500", "حواله 12b");
            // BeginEdit/EndEdit on the transfer row runs the grid's edit handling, which refreshes
            // the balance in label10.
            var transfers = Field<DataGridView>(f, "dataGridView2");
            transfers.CurrentCell = transfers.Rows[0].Cells[0];
            transfers.BeginEdit(false);
            transfers.EndEdit();
            Assert.StartsWith("مانده حساب:", Field<Label>(f, "label10").Text);
            Assert.StartsWith(".ثبت پرداخت با موفقیت انجام شد", Click(f, "button3").Single());
            string tracking = Read("select trackingCode from peymentFromAccountSide where accountSide=@p0", party)[0];
            Assert.Equal(new[] { "7120001|4000|0|121|حساب 121" }, Read("select checkCode, amount, statusCode, detailCode, bankName from peymentCheckFromAccountSideRecent where trackingCode=@p0", tracking));
            Assert.Equal(new[] { "121|500" }, Read("select detailCode, amount from peymentBankTransferReceiptFromAccountSideRecent where trackingCode=@p0", tracking));
            // The party is debited 1000 + 4000 + 500 = 5500, matching the three credits from the
            // cash box, the issued cheque and the transfer.
            Assert.Equal(new[] { "10101|121|0|1000", "20102|121|0|4000", "10102|121|0|500", "20101|" + party + "|5500|0" }, Lines(tracking).Select(l => l.Substring(0, l.LastIndexOf('|'))));
            f.Close();

            // The paid cheque clears from its bank account; removing the step takes it back.
            var s = Open<determiningAndAssigningPaidChecks>();
            // With outcome 0 and no target, this step clears the paid cheque. Its status becomes 1
            // and it posts the mirror of the cheque's credit.
            Assert.StartsWith(".پاس شده چک 7120001 با موفقیت ثبت شد", Step(s, "7120001"));
            string step = Read("select trackingCode from checkStatusDetailsPeyment where checkCode='7120001'")[0];
            Assert.Equal(new[] { "20102|121|4000|0", "10102|121|0|4000" }, Lines(step).Select(l => l.Substring(0, l.LastIndexOf('|'))));
            Assert.Equal("1", Read("select statusCode from peymentCheckFromAccountSide where checkCode='7120001'")[0]);
            s.Close();
            // Removing the step must restore status 0 and delete the step's document lines.
            RemoveLastStep(Open<removeOfStatusPayableChecks>(), "7120001");
            Assert.Equal("0", Read("select statusCode from peymentCheckFromAccountSide where checkCode='7120001'")[0]);
            Assert.Empty(Lines(step));
        }

        /// <summary>
        /// The removal dialog is registered first because double-clicking the cheque in the list is
        /// what opens it.
        /// </summary>
        static void RemoveLastStep(removeOfCheckStatus list, string cheque)
        {
            WhenShown<checkStatusRemoved>(r =>
            {
                var steps = Field<DataGridView>(r, "dataGridView1");
                // The last row is picked because only the most recent step is meant to be taken
                // back. In the bounce test it is the return to box 122.
                Call(r, "dataGridView1_CellMouseClick", steps, new DataGridViewCellMouseEventArgs(0, steps.RowCount - 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Click(r, "button1");
                r.Close();
            });
            DoubleClick(list, "dataGridView1", "checkCode", cheque);
            list.Close();
        }

        [Fact]
        public void ChequeGoesToTheBankBouncesAndReturnsAnotherIsCashedAndTheLastStepIsTakenBack()
        {
            // Receive is given no cash, so only the two cheques enter box 121.
            string party = Party("مشتری 12c");
            Receive(party, 0, "12c-1:7000:1403/06/01", "12c-2:1500:1403/06/02");
            // The cashing screen is opened before the cheque leaves the box, so its list is stale;
            // the later refusal depends on this order.
            var cashing = Open<checkCashing>();
            var send = Open<sendToBankCheck>();
            Assert.StartsWith(".ارسال به بانک چک 12c-1 با موفقیت ثبت شد", Step(send, "12c-1", 0, "dataGridView3", "121"));
            Assert.DoesNotContain("12c-1", Column(send, "dataGridView1", "checkCode"));
            // The cashing screen still shows the cheque that has left the cash box, and refuses it.
            Assert.Equal(".لطفاً دقت کنید! وضعیت فعلی چک 12c-1 اجازه این عملیات را نمی دهد", Step(cashing, "12c-1", 0, "dataGridView2", "121"));
            var registry = Open<checkStatusRegistory>();
            // Outcome 1 records the cheque as bounced. Its expected line moves the cheque to 10204
            // against the party.
            Assert.StartsWith(".برگشت خورده چک 12c-1", Step(registry, "12c-1", 1));
            var back = Open<returnToChashReturnedCheck>();
            Assert.StartsWith(".عودت به صندوق چک 12c-1", Step(back, "12c-1", 0, "dataGridView2", "122"));
            Assert.StartsWith(".نقد شده چک 12c-2", Step(cashing, "12c-2", 0, "dataGridView2", "121"));
            string[] steps = Read("select actionType, headingCode, detailCode, trackingCode from checkStatusDetailsRecevid where checkCode='12c-1' order by id");
            // The expected action types after send, bounce and return are 1, 3 and 7, each posted
            // to a different heading and detail.
            Assert.Equal(new[] { "1|10203|121", "3|10204|" + party, "7|10202|122" }, steps.Select(l => l.Substring(0, l.LastIndexOf('|'))));
            // Returning the bounced cheque to box 122 re-debits 7000 there and credits it back
            // from the party.
            Assert.Equal(new[] { "10202|122|7000|0", "10204|" + party + "|0|7000" }, Lines(steps[2].Split('|')[3]).Select(l => l.Substring(0, l.LastIndexOf('|'))));
            Assert.Equal(new[] { "10101|121|1500|0", "10202|121|0|1500" }, Lines(Read("select trackingCode from checkStatusDetailsRecevid where checkCode='12c-2'")[0]).Select(l => l.Substring(0, l.LastIndexOf('|'))));
            foreach (Form f in new Form[] { cashing, send, registry, back }) f.Close();

            RemoveLastStep(Open<removeOfCheckStatus>(), "12c-1");
            // Taking back the return leaves the cheque in status 3 (bounced) with only two step
            // rows.
            Assert.Equal("3", Read("select statusCode from receivedCheckFromAccountSide where checkCode='12c-1'")[0]);
            Assert.Equal(2, Read("select id from checkStatusDetailsRecevid where checkCode='12c-1'").Length);
            Assert.Empty(Lines(steps[2].Split('|')[3]));
        }

        [Fact]
        public void TransferBetweenCashBoxAndBankAccountIsPostedAndEdited()
        {
            var f = Open<FinancialTransfer>();
            // Tab 1 and grid 2 give the source box 122. Tab 2 and grid 3 give the target account
            // 121.
            Pick(f, "button1", 1, "dataGridView2", "code", "122");
            Pick(f, "button2", 2, "dataGridView3", "code", "121");
            Put(f, "textBox5", "2500");
            Put(f, "textBox6", "1403/05/03");
            Assert.StartsWith(".ثبت انتقال با موفقیت انجام شد", Click(f, "button3").Single());
            string tracking = Read("select trackingCode from financialTransfer where fromCode='122' and amount=2500")[0];
            // Account 121 is debited and box 122 credited with the same 2500.
            Assert.Equal(new[] { "10102|121|2500|0", "10101|122|0|2500" }, Lines(tracking).Select(l => l.Substring(0, l.LastIndexOf('|'))));
            f.Close();
            f = new FinancialTransfer { editTrackingCode = tracking };
            f.Show();
            Put(f, "textBox5", "2600");
            Click(f, "button3");
            // Editing rewrites the same tracking code's lines with 2600 rather than adding new
            // ones.
            Assert.Equal(new[] { "10102|121|2600|0", "10101|122|0|2600" }, Lines(tracking).Select(l => l.Substring(0, l.LastIndexOf('|'))));
        }

        [Fact]
        public void InstalmentPlanIsPaidWhenItsLastPartIsReceived()
        {
            string party = Party("مشتری اقساط 12d");
            var f = Open<InstallmentBooklet>();
            Pick(f, "button1", 0, "dataGridView1", "id", party);
            Put(f, "textBox3", "10000");
            Put(f, "textBox4", "3");
            Put(f, "textBox5", "1403/02/01");
            // 10000 in 3 parts from 1403/02/01 is expected as monthly dues.
            Assert.StartsWith(".ثبت دفترچه اقساط شماره", Click(f, "button3").Single());
            string plan = Read("select id from Installment where accountSide=@p0", party)[0];
            // 10000 / 3 is rounded down to 3333 for each part, and the remainder goes on the last
            // part: 10000 − 2·3333 = 3334.
            Assert.Equal(new[] { "1403/02/01|3333", "1403/03/01|3333", "1403/04/01|3334" }, Read("select history, eachPay from detailInstallment where installmentCode=@p0 order by id", plan));
            f.Close();
            var list = Open<listOfInstallmentToRecive>();
            Put(list, "textBox3", "اقساط 12d");
            // The date 1403/04/05 falls after all three dues, so every part stays listed until it
            // is received.
            Put(list, "textBox5", "1403/04/05");
            for (int i = 0; i < 3; i++)
            {
                // The plan must stay unpaid until the last part is received, so its status is
                // checked before each round.
                Assert.Equal("False", Read("select status from Installment where id=@p0", plan)[0]);
                Click(list, "button1");
                // This is registered after button1 because the cash-box picker only opens on the
                // row double-click below. tabControl1 is at 0, so the event is raised by hand.
                WhenShown<manualFlatHeaderCodeAccountingMenu>(m => { Field<TabControl>(m, "tabControl1").SelectedIndex = 0; Call(m, "tabControl1_SelectedIndexChanged", null, EventArgs.Empty); DoubleClick(m, "dataGridView2", "code", "121"); });
                Assert.StartsWith(".دریافت قسط با موفقیت انجام شد", DoubleClick(list, "dataGridView1", "fullName", "مشتری اقساط 12d").Last());
            }
            Assert.Equal("True", Read("select status from Installment where id=@p0", plan)[0]);
            // The last part's receipt debits box 121 with the larger remainder part, 3334.
            Assert.Equal("10101|121|3334|0", Read("select headingCode, detailCode, debtor, creditor from detailDocumentAccounting where trackingCode=(select trackingCode from detailInstallment where installmentCode=@p0 and eachPay=3334)", plan)[0]);
        }

        [Fact]
        public void NoticeListsAChequeDueTomorrowAndAverageDueDateIsWeighted()
        {
            // The two cheques' due dates come from historys.toHistory with 1 and 30. Only the
            // first is expected in the notice list.
            Receive(Party("مشتری 12e"), 0, "12e-1:100:" + historys.toHistory(1), "12e-2:100:" + historys.toHistory(30));
            var notice = Open<reciveCheckNotive>();
            Assert.Contains("12e-1", Column(notice, "dataGridView1", "checkCode"));
            Assert.DoesNotContain("12e-2", Column(notice, "dataGridView1", "checkCode"));
            notice.Close();

            var f = Open<averageDayOfChecks>();
            var grid = Field<DataGridView>(f, "dataGridView1");
            grid.Rows.Add("1000", "1403/01/01");
            grid.Rows.Add("3000", "1403/01/05");
            Click(f, "button1");
            // Weighted by amount, the due date is (1000·0 + 3000·4) / 4000 = 3 days after
            // 1403/01/01, which gives 1403/01/04. The total shown is 4,000.
            Assert.Equal(new[] { "4,000", "1403/01/04" }, new[] { Field<TextBox>(f, "textBox1").Text, Field<TextBox>(f, "textBox2").Text });
            f.Close();
        }
    }
}
