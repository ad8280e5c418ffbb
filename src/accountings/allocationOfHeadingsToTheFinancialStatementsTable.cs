/*
 * Lists the chart-of-accounts headings whose code or title matches the filter. For every selected
 * heading, it writes the line chosen in the combo box into financialStatementLine.
 */
namespace accounting.accountings
{
    /// <summary>Allocates the chosen headings to a line of the statement of financial position.</summary>
    public class allocationOfHeadingsToTheFinancialStatementsTable : markList
    {
        public allocationOfHeadingsToTheFinancialStatementsTable() : base("تخصیص سرفصل ها به جدول صورت وضعیت مالی",
            "select code,title,level,financialStatementLine from codingAccounting where (code like @like or title like @like) order by code", "سرفصل:", false, "تخصیص به سطر",
            "update codingAccounting set financialStatementLine=@p0 where code=@p1", ".تخصیص سرفصل ها با موفقیت انجام شد", reports.statementReport.financialStatementLines,
            "code", "کد", "title", "عنوان سرفصل", "level", "سطح", "financialStatementLine", "سطر صورت وضعیت مالی")
        {
        }
    }
}
