using accounting.accountings;

namespace accounting.reports
{
    /// <summary>The income of the range by cost centre (see costReport).</summary>
    public class incomingReport : costReport
    {
        public incomingReport() : base("گزارش جامع مرکز درآمد", accountingDocument.income, -1)
        {
        }
    }
}
