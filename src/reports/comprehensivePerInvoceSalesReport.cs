/*
 * Reports pro-forma sales invoices through factorReport, with preInvoice as the only type.
 */
namespace accounting.reports
{
    /// <summary>Pro-forma invoices.</summary>
    public class comprehensivePerInvoceSalesReport : factorReport
    {
        public comprehensivePerInvoceSalesReport() : base("گزارش جامع پیش فاکتور فروش کالا", "preInvoice", "")
        {
        }
    }
}
