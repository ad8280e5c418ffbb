namespace accounting.repository
{
    /// <summary>Takes back the value given to receipt lines by pricing.</summary>
    public class listOfReialyReceiptToReturned : receiptPricing
    {
        public listOfReialyReceiptToReturned() : base("برگشت از ریالی رسید انبار", false)
        {
        }
    }
}
