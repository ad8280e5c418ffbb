/*
 * Runs factorReport over the detileServiceFactor rows with type serviceBuy set.
 */
namespace accounting.reports
{
    /// <summary>Services purchases line by line.</summary>
    public class ComprehensiveDetailBuyServiceReport : factorReport
    {
        public ComprehensiveDetailBuyServiceReport() : base("گزارش جامع تلفیق فاکتور های خرید خدمات", "detileServiceFactor")
        {
            type = "serviceBuy";
        }
    }
}
