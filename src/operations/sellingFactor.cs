using accounting.accountings;

namespace accounting.operations
{
    /// <summary>Goods sales invoice: stock out, refused past stock unless negative sales are
    /// allowed; Dr the customer, Cr sales and tax and toll.</summary>
    public class sellingFactor : factorForm
    {
        public sellingFactor() : base("فاکتور فروش کالا", "sale", -1, accountingDocument.receivable, accountingDocument.sales, true)
        {
        }
    }
}
