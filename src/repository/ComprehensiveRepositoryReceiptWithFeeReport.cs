namespace accounting.repository
{
    /// <summary>The receipts carried out, summed per goods with their value.</summary>
    public class ComprehensiveRepositoryReceiptWithFeeReport : noteReport
    {
        public ComprehensiveRepositoryReceiptWithFeeReport() : base("گزارش رسید تلفیقی ریالی", "receipt", "1", true, true)
        {
        }
    }
}
