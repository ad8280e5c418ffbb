namespace accounting.repository
{
    /// <summary>Gives a fee and value to receipt lines that came in without an invoice.</summary>
    public class listOfReceiptToRialy : receiptPricing
    {
        public listOfReceiptToRialy() : base("ریالی کردن رسید انبار", true)
        {
        }
    }
}
