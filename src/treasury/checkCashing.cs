using accounting.accountings;

namespace accounting.treasury
{
    /// <summary>Cashes a received cheque that sits in a cash box into a cash box (see checkOperation).</summary>
    public class checkCashing : checkOperation
    {
        public checkCashing() : base("نقد کردن چک", false, inCash, "2", "نقد شده", accountingDocument.cash, picked)
        {
        }
    }
}
