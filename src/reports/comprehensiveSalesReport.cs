/*
 * Reports sales invoices and sales returns through factorReport, under the sale and saleReturned
 * types.
 */
namespace accounting.reports
{
    /// <summary>Sales invoices and sales returns.</summary>
    public class comprehensiveSalesReport : factorReport
    {
        public comprehensiveSalesReport() : base("گزارش جامع فاکتور فروش و برگشت از فروش", "sale", "saleReturned")
        {
        }
    }
}
