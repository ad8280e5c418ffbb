using accounting.accountings;

namespace accounting.treasury
{
    /// <summary>Gives a received cheque, in a cash box or bounced, back to its party (see checkOperation).</summary>
    public class comingBackCheckToAccountSide : checkOperation
    {
        public comingBackCheckToAccountSide() : base("عودت چک به طرف حساب", false, inCash + ",'3'", "8", "عودت به طرف حساب", accountingDocument.receivable, party)
        {
        }
    }
}
