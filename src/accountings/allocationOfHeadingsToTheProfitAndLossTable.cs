/*
 * Lists the headings whose code or title matches the filter. For every selected heading, it writes
 * the combo box's chosen line into profitAndLossLine.
 */
namespace accounting.accountings
{
    /// <summary>Allocates the chosen headings to a line of the profit and loss statement.</summary>
    public class allocationOfHeadingsToTheProfitAndLossTable : markList
    {
        public allocationOfHeadingsToTheProfitAndLossTable() : base("تخصیص سرفصل ها به جدول سود و زیان",
            "select code,title,level,profitAndLossLine from codingAccounting where (code like @like or title like @like) order by code", "سرفصل:", false, "تخصیص به سطر",
            "update codingAccounting set profitAndLossLine=@p0 where code=@p1", ".تخصیص سرفصل ها با موفقیت انجام شد", reports.statementReport.profitAndLossLines,
            "code", "کد", "title", "عنوان سرفصل", "level", "سطح", "profitAndLossLine", "سطر سود و زیان")
        {
        }
    }
}
