/*
 * Shows one account party's ledger lines in the date range, with a "..." button that picks the
 * party and reloads the grid. The base query fetches the lines, and rows passes them through
 * generalLedger.running before display.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using accounting.accountings;

namespace accounting.reports
{
    /// <summary>The statement of one account party (its code in the filter, typed or picked):
    /// the document lines on the party in the range by date with the running balance.</summary>
    public class delegateOfAccountSideReport : reportForm
    {
        protected Button button4;

        public delegateOfAccountSideReport() : base("گزارش معین طرف حساب",
            "select history,documentCode,headingCode,detailTitle,documentInfo,info,debtor,creditor from detailDocumentAccounting where storeCode=@storeCode and floatStatus='0' and detailCode=@filter and history between @fromHistory and @toHistory order by history,documentCode,id",
            "کد طرف حساب:", true, new[] { "debtor", "creditor" },
            "history", "تاریخ", "documentCode", "شماره سند", "headingCode", "کد معین", "detailTitle", "طرف حساب", "documentInfo", "شرح سند", "info", "شرح", "debtor", "بدهکار", "creditor", "بستانکار", "remaining", "مانده")
        {
            // The picker button takes the filter box's old left spot, one pixel taller on each
            // side. The box moves 32 pixels right and loses 32 of width, so its right edge stays
            // where it was.
            button4 = new Button { Bounds = new Rectangle(textBox3.Left, textBox3.Top - 1, 30, textBox3.Height + 2), Text = "...", UseVisualStyleBackColor = true };
            button4.Click += button4_Click;
            textBox3.Left += 32;
            textBox3.Width -= 32;
            Controls.Add(button4);
        }

        /// <summary>
        /// The query selects no remaining column even though the headers name one, so the rows pass
        /// through generalLedger.running before they are shown.
        /// </summary>
        protected override DataTable rows()
        {
            return generalLedger.running(base.rows());
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Only a completed pick copies accountingMenuList.code into the filter and reloads the
            // grid; a cancelled pick leaves both unchanged.
            if (treasury.treasuryData.pick(accountingDocument.receivable))
            {
                textBox3.Text = accountingMenuList.code;
                grid();
            }
        }
    }
}
