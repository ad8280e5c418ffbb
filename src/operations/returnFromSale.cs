using accounting.accountings;

namespace accounting.operations
{
    /// <summary>Goods sales return of a saved sales invoice: stock back in; Dr sales returns and
    /// tax and toll, Cr the customer.</summary>
    public class returnFromSale : factorForm
    {
        public returnFromSale() : base("برگشت از فروش کالا", "saleReturned", 1, accountingDocument.receivable, accountingDocument.salesReturn, false, "sale")
        {
        }
    }
}
