using System.Data;

namespace accounting.reports
{
    /// <summary>The profit and loss statement: income less costs (costs show negative) and the net
    /// profit of the range.</summary>
    public class ProfitAndLossReport : statementReport
    {
        public ProfitAndLossReport() : base("گزارش صورت سود و زیان")
        {
        }

        protected override DataTable rows()
        {
            DataTable rows = statement();
            add(rows, profitAndLossLines, amounts("profitAndLossLine"), 1, "سود (زیان) خالص");
            return rows;
        }
    }
}
