namespace accounting.repository
{
    /// <summary>The receipts carried out, summed per goods.</summary>
    public class ComprehensiveRepositoryReceiptReport : noteReport
    {
        public ComprehensiveRepositoryReceiptReport() : base("گزارش رسید های تلفیقی", "receipt", "1", true, false)
        {
        }
    }
}
