/*
 * Runs factorReport over detileSaleFactor, leaving the base class's type unchanged.
 */
namespace accounting.reports
{
    /// <summary>Goods sales line by line.</summary>
    public class ComprehensiveDetailSalesReport : factorReport
    {
        public ComprehensiveDetailSalesReport() : base("گزارش جامع تلفیق فاکتور های فروش کالا", "detileSaleFactor")
        {
        }
    }
}
