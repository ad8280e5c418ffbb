/*
 * Reports services sales invoices through factorReport, with serviceSale as the only type.
 */
namespace accounting.reports
{
    /// <summary>Services sales invoices.</summary>
    public class comprehensiveSalesServiceReport : factorReport
    {
        public comprehensiveSalesServiceReport() : base("گزارش جامع فاکتور فروش خدمات", "serviceSale", "")
        {
        }
    }
}
