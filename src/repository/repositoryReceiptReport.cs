namespace accounting.repository
{
    /// <summary>The lines of the receipts.</summary>
    public class repositoryReceiptReport : noteReport
    {
        public repositoryReceiptReport() : base("گزارش رسید انبار", "receipt", "%", false, false)
        {
        }
    }
}
