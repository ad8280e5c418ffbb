/*
 * Reports payments by running receivedReport's query on the payment tables.
 */
namespace accounting.reports
{
    /// <summary>The payments (see receivedReport).</summary>
    public class paymentReport : receivedReport
    {
        public paymentReport() : base("گزارش پرداختی ها", true)
        {
        }
    }
}
