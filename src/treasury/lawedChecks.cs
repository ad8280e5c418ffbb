using accounting.accountings;

namespace accounting.treasury
{
    /// <summary>A bounced cheque goes to legal action against its party (see checkOperation).</summary>
    public class lawedChecks : checkOperation
    {
        public lawedChecks() : base("چک های حقوقی شده", false, "'3','7'", "9", "حقوقی شده", accountingDocument.lawedChecks, party)
        {
        }
    }
}
