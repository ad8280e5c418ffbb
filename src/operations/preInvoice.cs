using accounting.accountings;

namespace accounting.operations
{
    /// <summary>Sales pro-forma invoice: saved without moving stock or posting;
    /// finalizingTheInvoice makes it a sale.</summary>
    public class preInvoice : factorForm
    {
        public preInvoice() : base("پیش فاکتور فروش", "preInvoice", 0, accountingDocument.receivable, null, true)
        {
        }
    }
}
