using accounting.accountings;

namespace accounting.treasury
{
    /// <summary>A bounced cheque comes back into a cash box (see checkOperation).</summary>
    public class returnToChashReturnedCheck : checkOperation
    {
        public returnToChashReturnedCheck() : base("عودت چک برگشتی به صندوق", false, "'3'", "7", "عودت به صندوق", accountingDocument.checksReceivable, picked)
        {
        }
    }
}
