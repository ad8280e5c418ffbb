using accounting.accountings;

namespace accounting.treasury
{
    /// <summary>Spends a received cheque to another party (see checkOperation).</summary>
    public class checkExpence : checkOperation
    {
        public checkExpence() : base("خرج چک", false, inCash, "5", "خرج شده", accountingDocument.payable, picked)
        {
        }
    }
}
