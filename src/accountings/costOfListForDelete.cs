/*
 * Lists the store's cost pricing runs, newest first, each with its latest entry date, user and
 * count of changed rows. Undoing a run writes back the costOF saved in costOfRuns for each
 * costOfCommodity row it touched, then deletes that run's costOfRuns rows.
 */
using System.Windows.Forms;
using accounting.treasury;

namespace accounting.accountings
{
    /// <summary>The cost pricing runs, latest first; a double-click undoes the latest one: every
    /// costOF it changed gets back its value before. Refused for an earlier run or when a
    /// cost-of-goods-sold document was issued after it.</summary>
    public class costOfListForDelete : reports.reportForm
    {
        public costOfListForDelete() : base("برگشت از بهایابی خودکار",
            "select runCode,max(historyEntry) as history,max(userEntry) as userEntry,count(*) as rowsCount from costOfRuns where storeCode=@storeCode group by runCode order by runCode desc",
            null, false, new[] { "rowsCount" }, "runCode", "شماره بهایابی", "history", "تاریخ", "userEntry", "کاربر", "rowsCount", "تعداد ردیف تغییر کرده")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            int runCode = (int)row.Cells["runCode"].Value;
            // The refusal is decided before asking. Only a run not below lastRun passes; for
            // example, with lastRun 7, run 5 is refused. A costOfDocument whose runCode is at or
            // above the run also blocks it.
            string refused = runCode < GetOfCostOfCommodity_message.lastRun() ? "ابتدا بهایابی های بعد از این بهایابی را برگشت دهید" :
                treasuryData.read("select id from costOfDocument where storeCode=@storeCode and runCode>=@p0", runCode).Rows.Count > 0 ? "پس از این بهایابی سند بهای تمام شده صادر شده است. ابتدا آن سند را برگشت دهید" : null;
            // The question is asked even when refused is set; the refusal shows only after a Yes.
            if (MessageBox.Show(this, ".آیا بهایابی شماره " + runCode + " برگشت داده شود؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (refused != null)
            {
                MessageBox.Show(this, ".لطفاً دقت کنید! " + refused, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // This must precede the delete, because the subquery reads the saved costOF from the
            // very rows that delete removes. The id filter leaves untouched rows unchanged.
            treasuryData.run("update costOfCommodity set costOF=(select r.costOF from costOfRuns r where r.costOfId=costOfCommodity.id and r.storeCode=@storeCode and r.runCode=@p0) where storeCode=@storeCode and id in (select costOfId from costOfRuns where storeCode=@storeCode and runCode=@p0)", runCode);
            treasuryData.run("delete from costOfRuns where storeCode=@storeCode and runCode=@p0", runCode);
            MessageBox.Show(this, ".برگشت از بهایابی شماره " + runCode + " انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            grid();
        }
    }
}
