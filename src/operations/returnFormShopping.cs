using accounting.accountings;

namespace accounting.operations
{
    /// <summary>Goods purchase return of a saved purchase invoice: stock out; Dr the supplier,
    /// Cr inventory and tax and toll.</summary>
    public class returnFormShopping : factorForm
    {
        public returnFormShopping() : base("برگشت از خرید کالا", "buyReturned", -1, accountingDocument.payable, accountingDocument.inventory, true, "buy")
        {
        }
    }
}
