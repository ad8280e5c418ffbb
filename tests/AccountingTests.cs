/*
 * Drives the accounting forms through their private controls and handlers, then checks both the
 * messages each step reports and the rows it leaves in the database, which Read returns with each
 * row's columns joined by '|'. Every test is in the "db" collection, so they share one catalog and
 * run one at a time, and Dispose closes whatever forms a test left open. Documents are either
 * posted directly through accountingDocument.register (Post) or typed line by line on the
 * registration screen (Line). Report screens are then opened over a date range and filter (Report)
 * and read column by column. Allocate and Mark build on Report, select its first row and press the
 * screen's action button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using accounting.accountings;
using accounting.menu;
using accounting.reports;
using accounting.treasury;
using Xunit;
using static accounting.Tests.Ui;

namespace accounting.Tests
{
    // The accounting screens: chart of accounts, documents, confirmation, allocation of
    // headings, journals, ledger, trial balance, review and statements.
    [Collection("db")]
    public class AccountingTests : IDisposable
    {
        /// <summary>
        /// Default day for Report; the hand-entered documents use it too, so reports left on their
        /// default range find them.
        /// </summary>
        const string Day = "1403/12/23";

        // Closes the screens a test opened, so that none is left to block a later year change.
        public void Dispose()
        {
            // ToList copies the list first because closing a form removes it from
            // Application.OpenForms, and enumerating that live collection while it shrinks would
            // throw.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
        }

        [Fact]
        public void MenuItemsAndToolbarButtonsOpenTheAccountingScreens()
        {
            // Arguments come in threes: handler name, the code passed with it, and the form type
            // it must open. Several handlers lead to the same form, for example four to
            // ReportDocuments, and the journal, ledger, tax journal and trial balance entries pass
            // an empty code.
            OpensFromMenu(
                "سندحسابداریToolStripMenuItem_Click", "0804", typeof(accountingDocumentRegistration),
                "toolStripButton18_Click", "0804", typeof(accountingDocumentRegistration),
                "کدینگحسابداریToolStripMenuItem_Click", "0801", typeof(viewAndCreateAccountingCoding),
                "گزارشسندحسابداریToolStripMenuItem_Click", "0810", typeof(ReportDocuments),
                "ویرایشسندحسابداریToolStripMenuItem_Click", "0805", typeof(ReportDocuments),
                "گزارشاسنادحسابداریToolStripMenuItem_Click", "1102", typeof(ReportDocuments),
                "toolStripButton19_Click", "0805", typeof(ReportDocuments),
                "toolStripButton20_Click", "0810", typeof(ReportDocuments),
                "تخصیصسرفصلهابهجدولسودوزیانToolStripMenuItem_Click", "0802", typeof(allocationOfHeadingsToTheProfitAndLossTable),
                "تخصیصسرفصلهابهجدولصورتوضعیتمالیToolStripMenuItem_Click", "0803", typeof(allocationOfHeadingsToTheFinancialStatementsTable),
                "سندهاییاداشتیToolStripMenuItem_Click", "0806", typeof(listOfNotaDocumentos),
                "تاییداسنادحسابداریToolStripMenuItem_Click", "0807", typeof(listOfDocumentForConfirm),
                "گزارشاسنادتاییدشدهToolStripMenuItem_Click", "0809", typeof(documentConfirmsReport),
                "برگشتازتاییداسنادحسابداریToolStripMenuItem_Click", "0808", typeof(ReturnedOfDocumentConfirms),
                "گزارشدفترروزانهToolStripMenuItem_Click", "", typeof(newspaperOffice),
                "گزارشدفترکلToolStripMenuItem_Click", "", typeof(generalLedger),
                "نمونهدفترروزنامهبرایمالیاتToolStripMenuItem_Click", "", typeof(newsOfficeDocumentForTax),
                "گزارشToolStripMenuItem_Click", "", typeof(TrialBalanceReport),
                "گزارشمرورحسابToolStripMenuItem_Click", "1101", typeof(reviewToAccountsReport),
                "toolStripButton21_Click", "1101", typeof(reviewToAccountsReport),
                "گزارشصورتوضعیتمالیToolStripMenuItem_Click", "1103", typeof(FinancialStatementsReport),
                "گزارشصورتســودوزیانToolStripMenuItem_Click", "1104", typeof(ProfitAndLossReport),
                "گزارشماندهسرفصلهاToolStripMenuItem_Click", "1121", typeof(reportHeadingsRemaining));
        }

        [Fact]
        public void ChartAddsHeadingsUnderTheChosenParentAndDeletesOnlyUnusedOnes()
        {
            var f = Open<viewAndCreateAccountingCoding>();
            var tree = Field<TreeView>(f, "treeView1");
            // Selecting node 101 first makes it the parent, so the saved heading gets parentCode
            // 101 and level 3.
            tree.SelectedNode = tree.Nodes.Find("101", true).Single();
            Put(f, "textBox1", "10191");
            Put(f, "textBox2", "صندوق فرعی نه");
            Field<CheckBox>(f, "checkBox2").Checked = true;
            Assert.Equal(new[] { ".ثبت سرفصل با موفقیت انجام شده است" }, Click(f, "button1"));
            // Expected columns: title, level 3, parentCode 101, accountSide False, cash True (set
            // through checkBox2), userEntry 1.
            Assert.Equal("صندوق فرعی نه|3|101|False|True|1", Read("select title, level, parentCode, accountSide, cash, userEntry from codingAccounting where code='10191'").Single());
            Assert.Equal("101", tree.Nodes.Find("10191", true).Single().Parent.Name);
            // Reusing the same code must be refused with the duplicate-code message rather than
            // adding a second row.
            Put(f, "textBox1", "10191");
            Put(f, "textBox2", "تکراری");
            Assert.Equal(new[] { ".لطفاً دقت کنید ! این کد قبلاً برای سرفصل دیگری ثبت شده است" }, Click(f, "button1"));

            // A heading that document lines use, or that has headings under it, stays.
            Post("1403/02/07", "t9-chart", accountingDocument.debit("10191", 10), accountingDocument.credit("30101", 10));
            foreach (string code in new[] { "10191", "1" })
            {
                tree.SelectedNode = tree.Nodes.Find(code, true).Single();
                // Only the last message of the click is checked; any earlier message from the same
                // click is ignored.
                Assert.Equal(".به دلیل داشتن سند حسابداری یا سرفصل زیرمجموعه امکان حذف میسر نمی باشد", Click(f, "button2").Last());
            }
            // A fresh heading with no document lines and no children is the one case that delete
            // accepts.
            Put(f, "textBox1", "10192");
            Put(f, "textBox2", "بی استفاده");
            Click(f, "button1");
            tree.SelectedNode = tree.Nodes.Find("10192", true).Single();
            Assert.Equal(".حذف سرفصل با موفقیت انجام شده است", Click(f, "button2").Last());
            // Removal must show in both places: the tree node is gone and so is the
            // codingAccounting row, while 10191 is untouched.
            Assert.Empty(tree.Nodes.Find("10192", true));
            Assert.Empty(Read("select code from codingAccounting where code='10192'"));
            Assert.Single(Read("select code from codingAccounting where code='10191'"));
        }

        [Fact]
        public void DocumentsEnteredByHandShowInTheJournalsLedgerTrialBalanceReviewAndStatements()
        {
            // The cash box is inserted so that Line can find it by the title "صندوق نه" in the
            // picker; its line is then saved with detailCode t91, floatStatus 3 and that title.
            Database.Run(Database.Catalog, "insert into cash (code, storeCode, titleCash, status) values ('t91', '1', N'صندوق نه', 1)");
            var f = Open<accountingDocumentRegistration>();
            // textBox1 shows the number the next document will get; after a save it moves on by
            // one.
            int first = int.Parse(Field<TextBox>(f, "textBox1").Text);
            Put(f, "textBox2", Day);
            Put(f, "textBox3", "فروش نقدی نه");
            Line(f, "10101", 500000, 0, "صندوق نه");
            Line(f, "40101", 0, 500000);
            Assert.Equal(new[] { ".ثبت سند حسابداری به شماره " + first + " با موفقیت انجام شد" }, Click(f, "button5"));
            Assert.Equal((first + 1).ToString(), Field<TextBox>(f, "textBox1").Text);
            Put(f, "textBox2", Day);
            Line(f, "50101", 300000, 0);
            Line(f, "10301", 0, 300000);
            Click(f, "button5");
            // Only the first document's lines are read back; both carry generateStatus 0 and
            // confirmStatus False, and only the cash line has detail columns filled.
            Assert.Equal(new[] { "1403/12/23|فروش نقدی نه|0|False|10101|t91|3|صندوق نه|500000|0|1", "1403/12/23|فروش نقدی نه|0|False|40101||||0|500000|1" },
                Read("select history, documentInfo, generateStatus, confirmStatus, headingCode, detailCode, floatStatus, detailTitle, debtor, creditor, userEntry from detailDocumentAccounting where documentCode=@p0 order by id", first));

            // Debits per journal row: 500000 cash, 0 sales, 300000 cost, 0 inventory.
            Assert.Equal(new[] { "500000", "0", "300000", "0" }, Column(Report<newspaperOffice>(), "dataGridView1", "debtor"));
            // The tax journal lists the parent codes of the four headings rather than the headings
            // themselves.
            Assert.Equal(new[] { "101", "103", "401", "501" }, Column(Report<newsOfficeDocumentForTax>(), "dataGridView1", "parentCode"));
            // Ledger filtered on "1" keeps a running balance: 500000 after the cash debit, then
            // 500000 − 300000 = 200000 after the 10301 credit.
            Assert.Equal(new[] { "500000", "200000" }, Column(Report<generalLedger>("1"), "dataGridView1", "remaining"));
            var trial = Report<TrialBalanceReport>("2");
            Assert.Equal(new[] { "101", "103", "401", "501" }, Column(trial, "dataGridView1", "code"));
            // Trial balance at level "2" puts each parent's net on one side: 101 and 501 on the
            // debtor side, 103 and 401 on the creditor side.
            Assert.Equal(new[] { "500000", "0", "0", "300000" }, Column(trial, "dataGridView1", "remainingDebtor"));
            Assert.Equal(new[] { "0", "300000", "500000", "0" }, Column(trial, "dataGridView1", "remainingCreditor"));
            // A credited heading shows its remaining as negative, here −300000 from the 10301
            // credit.
            Assert.Equal(new[] { "-300000", "-300000" }, Column(Report<reportHeadingsRemaining>("موجودی کالا"), "dataGridView1", "remaining"));

            var review = Report<reviewToAccountsReport>();
            Assert.Equal("500000", Row(review, "101", "remaining"));
            // Each double-click drills one level down, from parent 101 to heading 10101 to the
            // cash box detail, and the same 500000 carries through.
            DoubleClick(review, "dataGridView1", "code", "101");
            Assert.Equal("500000", Row(review, "10101", "remaining"));
            DoubleClick(review, "dataGridView1", "code", "10101");
            Assert.Equal("صندوق نه|500000", Row(review, "t91", "title") + "|" + Row(review, "t91", "remaining"));

            // The last amount is the profit: 500000 sales less 300000 cost gives 200000.
            Assert.Equal(new[] { "500000", "-300000", "0", "0", "200000" }, Column(Report<ProfitAndLossReport>(), "dataGridView1", "amount"));
            Assert.Equal(new[] { "200000", "0", "200000", "0", "0", "0", "200000", "200000" }, Column(Report<FinancialStatementsReport>(), "dataGridView1", "amount"));
        }

        [Fact]
        public void AllocatedHeadingsFeedTheirStatementLines()
        {
            // Two bare level-3 headings are inserted so their statement lines start empty and come
            // only from the allocation below.
            Database.Run(Database.Catalog, "insert into codingAccounting (code, title, level, parentCode, accountSide, cash, bankAccount, costCenter, fund) values ('10392', N'سرمایه گذاری نه', 3, '103', 0, 0, 0, 0, 0), ('40192', N'درآمد سود نه', 3, '401', 0, 0, 0, 0, 0)");
            Allocate<allocationOfHeadingsToTheFinancialStatementsTable>("10392", 1, "financialStatementLine", "دارایی های غیرجاری");
            Allocate<allocationOfHeadingsToTheProfitAndLossTable>("40192", 3, "profitAndLossLine", "سایر درآمدها و هزینه ها");
            Post("1403/02/11", "t9-allocate", accountingDocument.debit("10392", 9000), accountingDocument.credit("40192", 9000));
            // The range is narrowed to the posting day so only the 9000 document is counted; the
            // heading allocated to the profit and loss table then adds its 9000 to the profit.
            Assert.Equal(new[] { "0", "0", "0", "9000", "9000" }, Column(Report<ProfitAndLossReport>("", "1403/02/11"), "dataGridView1", "amount"));
            Assert.Equal(new[] { "0", "9000", "9000", "0", "0", "0", "9000", "9000" }, Column(Report<FinancialStatementsReport>("", "1403/02/11"), "dataGridView1", "amount"));
        }

        [Fact]
        public void MemoDocumentsAreConfirmedThenLockedAndTheConfirmationUndone()
        {
            // Post returns the new document number.
            int doc = Post("1403/02/09", "t9-confirm", accountingDocument.debit("50202", 7000), accountingDocument.credit("30101", 7000));
            var memo = Report<listOfNotaDocumentos>(doc.ToString(), "1403/02/09");
            Assert.Equal(new[] { "7000" }, Column(memo, "dataGridView1", "amount"));

            Mark<listOfDocumentForConfirm>(doc, ".تایید اسناد انتخابی با موفقیت انجام شد");
            Assert.True(accountingDocument.confirmed(doc));
            Assert.Equal(new[] { doc.ToString() }, Column(Report<documentConfirmsReport>(doc.ToString(), "1403/02/09"), "dataGridView1", "documentCode"));
            // The handler is registered before the double-click that opens the registration
            // screen; there it presses save and then delete, and each must be refused.
            WhenShown<accountingDocumentRegistration>(d =>
            {
                Field<Button>(d, "button5").PerformClick();
                Field<Button>(d, "button6").PerformClick();
                d.Close();
            });
            var texts = DoubleClick(memo, "dataGridView1", "documentCode", doc.ToString());
            // Two identical locked-document messages, one for each press, and both lines remain in
            // the table.
            Assert.Equal(Enumerable.Repeat(".لطفاً دقت کنید ! سند تایید شده است و ویرایش یا حذف آن امکان پذیر نمی باشد", 2), texts);
            Assert.Equal(2, Read("select id from detailDocumentAccounting where documentCode=@p0", doc).Length);

            Mark<ReturnedOfDocumentConfirms>(doc, ".برگشت از تایید اسناد انتخابی با موفقیت انجام شد");
            Assert.False(accountingDocument.confirmed(doc));
        }

        [Fact]
        public void ReportDocumentsUnderTheEditCaptionOpensTheDocumentAndTheEditKeepsItsNumber()
        {
            int doc = Post("1403/02/13", "t9-edit", accountingDocument.debit("50202", 4000), accountingDocument.credit("30101", 4000));
            var report = Report<ReportDocuments>(doc.ToString(), "1403/02/13");
            Assert.Equal(new[] { "4000", "0" }, Column(report, "dataGridView1", "debtor"));
            // Under its default caption a double-click produces no message; setting the edit
            // caption next makes the double-click open the document for editing.
            Assert.Empty(DoubleClick(report, "dataGridView1", "documentCode", doc.ToString()));
            report.Text = "انتخاب سند حسابداری  برای ویرایش";
            WhenShown<accountingDocumentRegistration>(d =>
            {
                Put(d, "textBox3", "ویرایش شده نه");
                // Selecting the second row before button4_Click removes the credit line, and the
                // new 30102 line replaces it.
                Field<DataGridView>(d, "dataGridView1").CurrentCell = Field<DataGridView>(d, "dataGridView1").Rows[1].Cells[0];
                Call(d, "button4_Click", null, EventArgs.Empty);
                Line(d, "30102", 0, 4000);
                Click(d, "button5");
            });
            DoubleClick(report, "dataGridView1", "documentCode", doc.ToString());
            // The document keeps its number and tracking code, and takes the new description and
            // heading.
            Assert.Equal(new[] { "ویرایش شده نه|t9-edit|50202|4000|0", "ویرایش شده نه|t9-edit|30102|0|4000" },
                Read("select documentInfo, trackingCode, headingCode, debtor, creditor from detailDocumentAccounting where documentCode=@p0 order by id", doc));
            // The report itself shows the new heading after the edit, without being reopened.
            Assert.Equal(new[] { "50202", "30102" }, Column(report, "dataGridView1", "headingCode"));
        }

        [Fact]
        public void UnbalancedDocumentsAndIncompleteLinesAreRefused()
        {
            var f = Open<accountingDocumentRegistration>();
            int number = int.Parse(Field<TextBox>(f, "textBox1").Text);
            Put(f, "textBox2", "1403/02/15");
            // Heading 10101 needs a detail, so without one the line is refused with the
            // incomplete-line message.
            Assert.Equal(new[] { ".لطفاً دقت کنید ! سرفصل معین، تفصیلی آن یا مبلغ بدهکار یا بستانکار سطر تکمیل نشده است" }, Line(f, "10101", 1000, 0));
            // A line with both debit and credit filled gives exactly one message.
            Assert.Single(Line(f, "50202", 1000, 1000));
            Line(f, "50202", 1000, 0);
            Line(f, "30101", 0, 900);
            // 1000 debit against 900 credit is unbalanced, so saving is refused.
            Assert.Equal(new[] { ".لطفاً دقت کنید ! جمع بدهکار و بستانکار سند برابر نیست یا صفر است و سند ثبت نمی شود" }, Click(f, "button5"));
            // A date in the previous year is refused even once the amounts are fixed.
            Put(f, "textBox2", "1402/02/15");
            Assert.Equal(new[] { ".لطفاً دقت کنید ! تاریخ سند در سال مالی جاری نیست" }, Click(f, "button5"));
            // Nothing was stored under the number the screen had shown.
            Assert.Empty(Read("select id from detailDocumentAccounting where documentCode=@p0", number));
        }

        [Fact]
        public void CheckStatusRemovedDoubleClickOpensThatDocument()
        {
            int doc = Post("1403/02/17", "t9-check", accountingDocument.debit("10202", 6000), accountingDocument.credit("10201", 6000));
            // This status row links check t9-chk to the document, and that is what the form's grid
            // lists.
            Database.Run(Database.Catalog, "insert into checkStatusDetailsRecevid (storeCode, checkCode, trackingCode, actionType, actionTitle, documentCode, generateStatus) values ('1', 't9-chk', 't9-check', '1', N'دریافت', @p0, '1')", doc);
            // checkCode is set before Show so the form loads that check's rows.
            var form = new checkStatusRemoved { checkCode = "t9-chk" };
            form.Show();
            string[] seen = null;
            WhenShown<accountingDocumentRegistration>(d =>
            {
                // Captures number, description, generateStatus and line headings of the document
                // that the double-click opened.
                seen = new[] { Field<TextBox>(d, "textBox1").Text, Field<TextBox>(d, "textBox3").Text, d.generateStatus }.Concat(Column(d, "dataGridView1", "headingCode")).ToArray();
                d.Close();
            });
            DoubleClick(form, "dataGridView1", "documentCode", doc.ToString());
            Assert.Equal(new[] { doc.ToString(), "سند t9-check", "1", "10202", "10201" }, seen);
        }

        static int Post(string day, string trackingCode, params accountingDocument.line[] lines) =>
            accountingDocument.register(lines.ToList(), day, "سند " + trackingCode, trackingCode, trackingCode == "t9-check" ? "1" : "0");

        // Enters a line in the document screen (picking the cash box whose title is detail);
        // returns the messages.
        static List<string> Line(Form f, string heading, long debit, long credit, string detail = null)
        {
            Put(f, "textBox4", heading);
            // Calling the Leave handler directly loads the heading as if focus had left the box.
            Call(f, "textBox4_Leave", null, EventArgs.Empty);
            if (detail != null)
            {
                // The picker opens from button2_Click, so its handler is registered first; it
                // filters by the title and double-clicks the first row of dataGridView2.
                WhenShown<manualFlatHeaderCodeAccountingMenu>(m =>
                {
                    Put(m, "textBox1", detail);
                    Call(m, "dataGridView2_CellMouseDoubleClick", Field<DataGridView>(m, "dataGridView2"), new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                });
                Call(f, "button2_Click", null, EventArgs.Empty);
            }
            Put(f, "textBox7", debit.ToString());
            Put(f, "textBox8", credit.ToString());
            // Button3 adds the line to the grid; its messages are returned so callers can check
            // refusals.
            return Click(f, "button3");
        }

        /// <summary>
        /// Both ends of the date range are set to the same day. What the filter in textBox3 means
        /// varies by screen: a document number, a level, a title or a heading code.
        /// </summary>
        static T Report<T>(string filter = "", string day = Day) where T : Form, new()
        {
            var f = Open<T>();
            Put(f, "textBox1", day);
            Put(f, "textBox2", day);
            Put(f, "textBox3", filter);
            Click(f, "button1");
            return f;
        }

        static string Row(Form f, string code, string column) =>
            Column(f, "dataGridView1", column)[Array.IndexOf(Column(f, "dataGridView1", "code"), code)];

        static void Allocate<T>(string code, int line, string column, string expected) where T : Form, new()
        {
            // Filtering by the heading code leaves that heading as the first row; the combo index
            // then picks the statement line, and the grid and the table must both show the chosen
            // title.
            var f = Report<T>(code);
            Field<DataGridView>(f, "dataGridView1").Rows[0].Selected = true;
            Field<ComboBox>(f, "comboBox1").SelectedIndex = line;
            Assert.Equal(new[] { ".تخصیص سرفصل ها با موفقیت انجام شد" }, Click(f, "button4"));
            Assert.Equal(new[] { expected }, Column(f, "dataGridView1", column));
            Assert.Equal(expected, Read("select " + column + " from codingAccounting where code=@p0", code).Single());
        }

        static void Mark<T>(int doc, string done) where T : Form, new()
        {
            // The day is fixed to the one the confirmation test posts on; after the action the
            // document must drop out of the list.
            var f = Report<T>(doc.ToString(), "1403/02/09");
            Field<DataGridView>(f, "dataGridView1").Rows[0].Selected = true;
            Assert.Equal(new[] { done }, Click(f, "button4"));
            Assert.Empty(Column(f, "dataGridView1", "documentCode"));
        }
    }
}
