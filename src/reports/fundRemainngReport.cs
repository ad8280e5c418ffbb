using accounting.accountings;

namespace accounting.reports
{
    /// <summary>The balance of each fund: the fund heading (see reportCustomerRemaining).</summary>
    public class fundRemainngReport : reportCustomerRemaining
    {
        public fundRemainngReport() : base("گزارش مانده تنخواه ها", "5", accountingDocument.fund, "تنخواه:")
        {
        }
    }
}
