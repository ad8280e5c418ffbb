using accounting.accountings;

namespace accounting.treasury
{
    /// <summary>A cheque under legal action comes back into a cash box (see checkOperation).</summary>
    public class returnLawedChecksToChash : checkOperation
    {
        public returnLawedChecksToChash() : base("عودت چک های حقوقی شده به صندوق", false, "'9'", "10", "عودت از حقوقی به صندوق", accountingDocument.checksReceivable, picked)
        {
        }
    }
}
