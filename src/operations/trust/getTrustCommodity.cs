using accounting.accountings;

namespace accounting.operations.trust
{
    /// <summary>Invoice of goods received on consignment: the goods come into the warehouse at
    /// their fee and the invoice keeps the party that owns them; no document is posted.</summary>
    public class getTrustCommodity : factorForm
    {
        public getTrustCommodity() : base("فاکتور کالای امانی دریافتی", "trustGet", 1, accountingDocument.payable, null, false)
        {
            button6.Visible = false;
        }
    }
}
