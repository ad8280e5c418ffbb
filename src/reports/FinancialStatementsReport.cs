using System.Data;
using System.Linq;

namespace accounting.reports
{
    /// <summary>The statement of financial position: the assets (debit balances), then the
    /// liabilities and equity (credit balances) with the profit of the range not yet closed.</summary>
    public class FinancialStatementsReport : statementReport
    {
        public FinancialStatementsReport() : base("گزارش صورت وضعیت مالی")
        {
        }

        protected override DataTable rows()
        {
            DataTable rows = statement();
            var amounts = this.amounts("financialStatementLine");
            add(rows, financialStatementLines.Take(2), amounts, -1, "جمع دارایی ها");
            long sum = add(rows, financialStatementLines.Skip(2), amounts, 1, null);
            long profit = this.amounts("profitAndLossLine").Values.Sum();
            rows.Rows.Add("سود (زیان) دوره", profit);
            rows.Rows.Add("جمع بدهی ها و حقوق صاحبان سرمایه", sum + profit);
            return rows;
        }
    }
}
