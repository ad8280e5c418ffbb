using accounting.accountings;

namespace accounting.treasury
{
    /// <summary>The bank's outcome for a cheque sent to it: cleared into that account, or bounced back to its party (see checkOperation).</summary>
    public class checkStatusRegistory : checkOperation
    {
        public checkStatusRegistory() : base("تعیین و تکلیف چک", false, "'1'", "2", "وصول شده", accountingDocument.bank, same, "3", "برگشت خورده", accountingDocument.returnedChecks, party)
        {
        }
    }
}
