using accounting.accountings;

namespace accounting.treasury
{
    /// <summary>Sends a received cheque to a bank account for collection (see checkOperation).</summary>
    public class sendToBankCheck : checkOperation
    {
        public sendToBankCheck() : base("ارسال چک به بانک", false, inCash, "1", "ارسال به بانک", accountingDocument.checksInCollection, picked)
        {
        }
    }
}
