using accounting.accountings;

namespace accounting.basicInformation
{
    /// <summary>Goods purchase invoice: stock in at each line's cost per unit; Dr inventory and
    /// tax and toll, Cr the supplier.</summary>
    public class entryBuyCommadity : operations.factorForm
    {
        public entryBuyCommadity() : base("فاکتور خرید کالا", "buy", 1, accountingDocument.payable, accountingDocument.inventory, false)
        {
        }
    }
}
