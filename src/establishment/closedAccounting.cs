/*
 * Closes the year's temporary accounts. The grid query gathers every heading-and-detail balance
 * under groups 4 and 5, and button4 turns each into an opposite line, offsets the total against
 * profit and loss and registers everything as one document. On success it records the tracking
 * code and document number in the closing tables, and accountingRecentClosed also serves as the
 * guard against closing twice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using accounting.accountings;
using accounting.treasury;

namespace accounting.establishment
{
    /// <summary>
    /// Year-end close: lists the balances of the temporary accounts (the headings under the groups
    /// 4, income, and 5, expenses) and on confirmation closes them into profit and loss (30102)
    /// with one document dated the last day of the year, then writes repositoryClosed,
    /// documentsClosed and accountingRecentClosed, which lock the warehouse, the treasury and the
    /// opening document.
    /// </summary>
    public class closedAccounting : reports.reportForm
    {
        private Button button4;

        /// <summary>
        /// The heading's parent is a group whose own parent is 4 or 5; the having clause drops rows
        /// whose debits equal their credits.
        /// </summary>
        public closedAccounting() : base("بستن حساب ها", "select d.headingCode,s.title,d.detailCode,d.floatStatus,d.detailTitle,sum(d.debtor) as debtor,sum(d.creditor) as creditor from detailDocumentAccounting d join codingAccounting s on s.code=d.headingCode join codingAccounting g on g.code=s.parentCode where d.storeCode=@storeCode and g.parentCode in ('4','5') group by d.headingCode,s.title,d.detailCode,d.floatStatus,d.detailTitle having sum(d.debtor)<>sum(d.creditor) order by d.headingCode",
            null, false, new[] { "debtor", "creditor" }, "headingCode", "سرفصل", "title", "عنوان", "detailTitle", "تفصیلی", "debtor", "بدهکار", "creditor", "بستانکار")
        {
            // Placed 10 pixels left of button3, with the same anchor.
            button4 = new Button { Anchor = button3.Anchor, Bounds = new Rectangle(button3.Left - 200, button3.Top, 190, button3.Height), Text = "بستن حساب های موقت", UseVisualStyleBackColor = true };
            button4.Click += button4_Click;
            Controls.Add(button4);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // A store already in accountingRecentClosed has been closed.
            if (data.existItem("accountingRecentClosed", "storeCode", "documentCode", store.storeCode) != "0")
            {
                MessageBox.Show(this, ".لطفاً دقت کنید! حساب های این سال مالی قبلا بسته شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (DialogResult.Yes != MessageBox.Show(this, "آیا می خواهید حساب های موقت بسته شوند؟ پس از بستن، انبار و خزانه داری و سند استقرار قابل تغییر نیستند", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            // Requeries so the document uses current balances, not what the grid showed earlier.
            grid();
            List<accountingDocument.line> lines = new List<accountingDocument.line>();
            long net = 0;
            foreach (DataRow row in ((DataTable)dataGridView1.DataSource).Rows)
            {
                // Example: debits 700 and credits 200 give 500, closed by a credit of 500; debits
                // 100 and credits 400 give -300, closed by a debit of 300.
                long balance = Convert.ToInt64(row["debtor"]) - Convert.ToInt64(row["creditor"]);
                string[] detail = { row["headingCode"].ToString(), row["floatStatus"].ToString(), row["detailCode"].ToString(), row["detailTitle"].ToString() };
                lines.Add(balance > 0 ? accountingDocument.credit(detail[0], balance, detail[1], detail[2], detail[3], "بستن حساب") : accountingDocument.debit(detail[0], -balance, detail[1], detail[2], detail[3], "بستن حساب"));
                net += balance;
            }
            // net is the sum of the balances. With income of 1000 on the credit side and expenses
            // of 400 on the debit side, net is -600 and profit and loss is credited 600 as the
            // year's profit. A positive net is debited as a loss, so debits always equal credits.
            lines.Add(net > 0 ? accountingDocument.debit(accountingDocument.profitAndLoss, net, info: "زیان سال") : accountingDocument.credit(accountingDocument.profitAndLoss, -net, info: "سود سال"));
            string trackingCode = new historys().trackingCode(userAccount.userId);
            // Dated the last day of the year; a returned code of 0 is taken to mean there was
            // nothing to close, and then nothing is written.
            int documentCode = accountingDocument.register(lines, FinancialYear.endHistoryOffFinancialYear, "سند بستن حساب های موقت", trackingCode);
            if (documentCode == 0)
            {
                MessageBox.Show(this, ".لطفاً دقت کنید! حساب موقتی با مانده برای بستن وجود ندارد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Both locks share the document's tracking code.
            foreach (string table in new[] { "repositoryClosed", "documentsClosed" })
                treasuryData.run("insert into " + table + " (storeCode,trackingCode,userEntry,historyEntry) values (@storeCode,@p0,@userEntry,@historyEntry)", trackingCode);
            treasuryData.run("insert into accountingRecentClosed (storeCode,documentCode,userEntry,historyEntry) values (@storeCode,@p0,@userEntry,@historyEntry)", documentCode);
            grid();
            MessageBox.Show(this, ".حساب ها با موفقیت بسته شد. شماره سند: " + documentCode, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
