using accounting.accountings;

namespace accounting.treasury
{
    /// <summary>Takes a spent cheque back into a cash box (see checkOperation).</summary>
    public class comeBackToCheckExpence : checkOperation
    {
        public comeBackToCheckExpence() : base("برگشت خرج چک", false, "'5'", "6", "برگشت از خرج", accountingDocument.checksReceivable, picked)
        {
        }
    }
}
