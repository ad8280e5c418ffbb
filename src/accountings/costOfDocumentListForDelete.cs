/*
 * Shows the store's cost-of-goods-sold documents whose end date falls in the range, newest entry
 * first. A double-click reverses one: its accounting document is removed, then its costOfDocument
 * row is deleted, then the grid reloads.
 */
using System.Windows.Forms;
using accounting.treasury;

namespace accounting.accountings
{
    /// <summary>The cost-of-goods-sold documents issued; a double-click reverses one: its document
    /// is deleted, unless it is confirmed.</summary>
    public class costOfDocumentListForDelete : reports.reportForm
    {
        public costOfDocumentListForDelete() : base("برگشت سند بهای تمام شده",
            "select documentCode,fromHistory,toHistory,amount,runCode from costOfDocument where storeCode=@storeCode and toHistory between @fromHistory and @toHistory order by id desc",
            null, true, new[] { "amount" }, "documentCode", "شماره سند", "fromHistory", "از تاریخ", "toHistory", "تا تاریخ", "amount", "مبلغ", "runCode", "شماره بهایابی")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            int documentCode = (int)row.Cells["documentCode"].Value;
            // The lock check runs only after a Yes, because || short-circuits. A locked document
            // leaves everything untouched.
            if (MessageBox.Show(this, ".آیا سند بهای تمام شده شماره " + documentCode + " برگشت داده شود؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes || treasuryData.locked(this, documentCode))
                return;
            accountingDocument.remove(documentCode);
            // Once this row is gone, the run it came from no longer blocks an undo in the cost
            // pricing run list.
            treasuryData.run("delete from costOfDocument where storeCode=@storeCode and documentCode=@p0", documentCode);
            MessageBox.Show(this, ".سند بهای تمام شده شماره " + documentCode + " برگشت داده شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            grid();
        }
    }
}
