using accounting.accountings;

namespace accounting.reports
{
    /// <summary>The balance of each cash box: the cash heading (see reportCustomerRemaining).</summary>
    public class cashsRemainingReport : reportCustomerRemaining
    {
        public cashsRemainingReport() : base("گزارش مانده صندوق ها", "3", accountingDocument.cash, "صندوق:")
        {
        }
    }
}
