/*
 * Runs factorReport over the same service line table, but with type serviceSale.
 */
namespace accounting.reports
{
    /// <summary>Services sales line by line.</summary>
    public class ComprehensiveDetailSalesServiceReport : factorReport
    {
        public ComprehensiveDetailSalesServiceReport() : base("گزارش جامع تلفیق فاکتورهای فروش خدمات", "detileServiceFactor")
        {
            type = "serviceSale";
        }
    }
}
