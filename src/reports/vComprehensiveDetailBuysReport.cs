/*
 * Reports purchases of goods line by line through factorReport's two-argument constructor.
 */
namespace accounting.reports
{
    /// <summary>Goods purchases line by line.</summary>
    public class vComprehensiveDetailBuysReport : factorReport
    {
        public vComprehensiveDetailBuysReport() : base("گزارش جامع تلفیق فاکتور های خرید کالا", "detileBuyFactor")
        {
        }
    }
}
