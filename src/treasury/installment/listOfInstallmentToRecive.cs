/*
 * The query keeps only status 0 parts, so a part marked received in pick drops out when grid()
 * runs again. pick checks the receipt date, then asks for confirmation and a cash account. Only
 * after that does it register the document and update first the part and then the plan.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using accounting.accountings;

namespace accounting.treasury.installment
{
    /// <summary>
    /// The open parts of the instalment plans that fall due in the date range. A double-click
    /// receives a part in cash on the date under the grid: a cash box is picked, a document posts
    /// Dr cash Cr receivable, the part takes status 1 and the receipt's trackingCode, and
    /// getInstallment marks the plan paid once its last part is in.
    /// </summary>
    public class listOfInstallmentToRecive : reports.reportForm
    {
        private Label label5;
        private TextBox textBox5;

        /// <summary>
        /// d.id and i.accountSide have no header pair, but pick reads them by name, so they must
        /// stay in the select list.
        /// </summary>
        public listOfInstallmentToRecive() : base("دریافت اقساط",
            "select d.id,d.installmentCode,i.accountSide,a.fullName,d.history,d.eachPay from detailInstallment d join Installment i on i.id=d.installmentCode left join accountSide a on a.id=i.accountSide where d.storeCode=@storeCode and d.status=0 and d.history between @fromHistory and @toHistory and (a.fullName like @like) order by d.history,d.id",
            "طرف حساب:", true, new[] { "eachPay" }, "installmentCode", "شماره دفترچه", "fullName", "طرف حساب", "history", "سررسید", "eachPay", "مبلغ قسط")
        {
            InitializeComponent();
        }

        protected override void pick(DataGridViewRow row)
        {
            long amount = Convert.ToInt64(row.Cells["eachPay"].Value);
            // The receipt date comes from textBox5, not from the part's due date; info names the
            // plan and the due date and goes on both document lines.
            string history = textBox5.Text.Trim(), info = "دریافت قسط دفترچه " + row.Cells["installmentCode"].Value + " سررسید " + row.Cells["history"].Value;
            if (!treasuryData.inYear(history))
            {
                MessageBox.Show(this, ".لطفاً دقت کنید! تاریخ دریافت در سال مالی جاری نیست", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // A No answer or a false result from treasuryData.pick for the cash account ends here
            // with nothing written.
            if (DialogResult.Yes != MessageBox.Show(this, "آیا قسط " + row.Cells["fullName"].Value + " به مبلغ " + amount.ToString("N0") + " نقد دریافت شود؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) || !treasuryData.pick(accountingDocument.cash))
                return;
            string trackingCode = new historys().trackingCode(userAccount.userId);
            // Both lines carry the same amount; the credit goes to the plan's party through
            // accountSide and fullName from the selected row.
            int documentCode = accountingDocument.register(new List<accountingDocument.line> {
                accountingDocument.debit(accountingDocument.cash, amount, "3", accountingMenuList.code, accountingMenuList.title, info),
                accountingDocument.credit(accountingDocument.receivable, amount, "0", row.Cells["accountSide"].Value.ToString(), row.Cells["fullName"].Value.ToString(), info) }, history, info, trackingCode);
            // The part takes the receipt's trackingCode in place of the plan's, and the next line
            // passes that same trackingCode to getStatusInstallment, so this update runs before
            // that call.
            treasuryData.run("update detailInstallment set status=1,trackingCode=@p1,userEntry=@userEntry,historyEntry=@historyEntry where storeCode=@storeCode and id=@p0", row.Cells["id"].Value, trackingCode);
            getInstallment.getStatusInstallment(trackingCode);
            MessageBox.Show(this, ".دریافت قسط با موفقیت انجام شد. شماره سند: " + documentCode, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            grid();
        }

        private void InitializeComponent()
        {
            label5 = new Label { AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(565, 476), Text = "تاریخ دریافت:" };
            textBox5 = new TextBox { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(465, 473), Size = new Size(90, 21), MaxLength = 10, Text = historys.historyFull };
            Controls.Add(label5);
            Controls.Add(textBox5);
        }
    }
}
