/*
 * Reports services purchase invoices through factorReport, with serviceBuy as the only type.
 */
namespace accounting.reports
{
    /// <summary>Services purchase invoices.</summary>
    public class buyServiceFactorReport : factorReport
    {
        public buyServiceFactorReport() : base("گزارش جامع فاکتور خرید خدمات", "serviceBuy", "")
        {
        }
    }
}
