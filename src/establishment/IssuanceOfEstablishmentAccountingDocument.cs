/*
 * Builds and issues the opening accounting document. openingLines turns every row of each
 * opening-balance table, plus the value of the opening stock, into debit or credit lines, then
 * adds one balancing line on the opening balance. rows shows these lines summed per table. Issuing
 * posts the document dated the first day of the year, copies the opening cheques into the treasury
 * cheque tables, and records the issue so it cannot be repeated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using accounting.accountings;
using accounting.operations;
using accounting.treasury;
using line = accounting.accountings.accountingDocument.line;

namespace accounting.establishment
{
    /// <summary>
    /// The opening document: the totals of every opening table (RegisteringBeginningBalance.tables
    /// and the opening stock) and, on confirmation, one document dated the first day of the year
    /// that posts each opening line against the opening balance (30101). Its trackingCode is the
    /// sortTimeStream kept in establishmentDocument; the opening cheques become cheques of the
    /// treasury (status 0) under it. Form1 opens it only while none is issued and nothing closed.
    /// </summary>
    public class IssuanceOfEstablishmentAccountingDocument : reports.reportForm
    {
        private Button button4;
        /// <summary>
        /// Holds the lines from the last call to rows(); button4_Click posts this list after
        /// calling grid().
        /// </summary>
        private List<line> lines;

        public IssuanceOfEstablishmentAccountingDocument() : base("صدور سند حسابداری استقرار", null, null, false, new[] { "debtor", "creditor" }, "title", "شرح", "counts", "تعداد", "debtor", "بدهکار", "creditor", "بستانکار")
        {
            // Placed 200 pixels left of button3 with the same anchor, so both move together when
            // the form resizes.
            button4 = new Button { Anchor = button3.Anchor, Bounds = new Rectangle(button3.Left - 200, button3.Top, 190, button3.Height), Text = "صدور سند استقرار", UseVisualStyleBackColor = true };
            button4.Click += button4_Click;
            Controls.Add(button4);
        }

        /// <summary>The document's lines: each opening line on its heading and detail, the opening
        /// stock on inventory, and the difference on the opening balance; info names the table.</summary>
        internal static List<line> openingLines()
        {
            List<line> result = new List<line>();
            foreach (string[] kind in RegisteringBeginningBalance.tables)
                foreach (DataRow row in treasuryData.read("select * from " + kind[0] + " where storeCode=@storeCode order by id").Rows)
                {
                    // When kind[3] is empty, the table carries its own heading and float status on
                    // each row. Otherwise every row of that table uses kind[2] and kind[3]. The
                    // detail code and name come from the columns prefixed by kind[1], and kind[5]
                    // becomes the line's info.
                    bool other = kind[3] == "";
                    string heading = other ? row["headingCode"].ToString() : kind[2], floatStatus = other ? row["floatStatus"].ToString() : kind[3];
                    long amount = Convert.ToInt64(row["amount"]);
                    // A row whose documentType equals the creditor value becomes a credit line;
                    // any other value becomes a debit.
                    result.Add(row["documentType"].ToString() == RegisteringBeginningBalance.creditor
                        ? accountingDocument.credit(heading, amount, floatStatus, row[kind[1] + "Code"].ToString(), row[kind[1] + "Name"].ToString(), kind[5])
                        : accountingDocument.debit(heading, amount, floatStatus, row[kind[1] + "Code"].ToString(), row[kind[1] + "Name"].ToString(), kind[5]));
                }
            // The stock value is null when no rows of the movement type exist, and then no
            // inventory line is added.
            object stock = treasuryData.read("select sum(counts*fee) from costOfCommodity where storeCode=@storeCode and movementType=@p0", commadityDataEntry.movement).Rows[0][0];
            if (stock != DBNull.Value)
                result.Add(accountingDocument.debit(accountingDocument.inventory, (long)Math.Round(Convert.ToDouble(stock)), info: "موجودی کالا"));
            // The balancing line makes the document balance. For example, debits of 500 and
            // credits of 300 give a difference of 200, which is posted as a credit. A difference
            // of 0 takes the debit branch and adds a zero line.
            long difference = result.Sum(item => item.debtor - item.creditor);
            result.Add(difference > 0 ? accountingDocument.credit(accountingDocument.openingBalance, difference, info: "تراز افتتاحیه")
                : accountingDocument.debit(accountingDocument.openingBalance, -difference, info: "تراز افتتاحیه"));
            return result;
        }

        protected override DataTable rows()
        {
            lines = openingLines();
            DataTable result = new DataTable();
            result.Columns.Add("title");
            result.Columns.Add("counts", typeof(int));
            result.Columns.Add("debtor", typeof(long));
            result.Columns.Add("creditor", typeof(long));
            // Grouping by info gives one row per opening table, plus rows for the stock and the
            // opening balance, each with its line count and totals.
            foreach (IGrouping<string, line> group in lines.GroupBy(item => item.info))
                result.Rows.Add(group.Key, group.Count(), group.Sum(item => item.debtor), group.Sum(item => item.creditor));
            return result;
        }

        /// <summary>Posts the document, turns the opening cheques into treasury cheques and writes
        /// the establishmentDocument row.</summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Any value other than "0" means this store already has an establishmentDocument row,
            // so a second document is refused.
            if (data.existItem("establishmentDocument", "storeCode", "storeCode", store.storeCode) != "0")
            {
                MessageBox.Show(this, ".لطفاً دقت کنید!  برای استقرار سند حسابداری قبلا صادر شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (DialogResult.Yes != MessageBox.Show(this, "آیا می خواهید سند حسابداری استقرار صادر شود؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            grid();
            // The sortTimeStream for the first day of the year becomes the document's
            // trackingCode, and it is bound again for the cheques and the establishmentDocument
            // row.
            string history = FinancialYear.beginHistoryOfFinancialYear, sortTimeStream = commodityStock.sortTimeStream(history);
            int documentCode = accountingDocument.register(lines, history, "سند افتتاحیه (استقرار اول دوره)", sortTimeStream);
            // A document code of 0 means nothing was posted; returning here skips copying the
            // cheques and recording the issue.
            if (documentCode == 0)
            {
                MessageBox.Show(this, ".لطفاً دقت کنید! مانده اول دوره ای برای صدور سند ثبت نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Received cheques come from the receivable opening table and take its Cash code and
            // name as their detail. Paid cheques come from the payable table and take its
            // BankAccount code and name. All of them get status '0' and the new document's
            // tracking code, number and date.
            foreach (string[] cheques in new[] { new[] { "receivedCheckFromAccountSide", "RegisteringBeginningBalanceDocumentsReceivable", "Cash" }, new[] { "peymentCheckFromAccountSide", "RegisteringBeginningBalanceDocumentsPeyable", "BankAccount" } })
                treasuryData.run("insert into " + cheques[0] + " (storeCode,trackingCode,documentCode,checkCode,accountSide,amount,history,statusCode,bankName,dueDate,detailCode,detailTitle,info,userEntry,historyEntry) select storeCode,@p0,@p1,checkCode,accountSide,amount,@p2,'0',bankName,dueDate,"
                    + cheques[2] + "Code," + cheques[2] + "Name,info,@userEntry,@historyEntry from " + cheques[1] + " where storeCode=@storeCode", sortTimeStream, documentCode, history);
            // This row is written last, and it is what the check at the top of this method finds
            // on any later attempt.
            treasuryData.run("insert into establishmentDocument (storeCode,sortTimeStream,userEntry,historyEntry) values (@storeCode,@p0,@userEntry,@historyEntry)", sortTimeStream);
            MessageBox.Show(this, ".سند حسابداری استقرار با موفقیت صادر شد. شماره سند: " + documentCode, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }
    }
}
