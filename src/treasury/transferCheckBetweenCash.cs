using accounting.accountings;

namespace accounting.treasury
{
    /// <summary>Moves a received cheque to another cash box (see checkOperation).</summary>
    public class transferCheckBetweenCash : checkOperation
    {
        public transferCheckBetweenCash() : base("انتقال چک بین صندوق ها", false, inCash, "4", "انتقال به صندوق", accountingDocument.checksReceivable, picked)
        {
        }
    }
}
