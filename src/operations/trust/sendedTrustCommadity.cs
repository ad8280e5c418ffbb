using accounting.accountings;

namespace accounting.operations.trust
{
    /// <summary>Invoice of goods sent on consignment: the goods leave the warehouse (refused
    /// past stock) and the invoice keeps the party that holds them; no document is posted.
    /// </summary>
    public class sendedTrustCommadity : factorForm
    {
        public sendedTrustCommadity() : base("فاکتور کالای امانی ارسالی", "trustSend", -1, accountingDocument.receivable, null, true)
        {
            button6.Visible = false;
        }
    }
}
