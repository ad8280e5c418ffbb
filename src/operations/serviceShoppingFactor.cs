using accounting.accountings;

namespace accounting.operations
{
    /// <summary>Services purchase invoice: services at their price, no stock; Dr services expense
    /// and tax and toll, Cr the supplier.</summary>
    public class serviceShoppingFactor : serviceSellingFactor
    {
        public serviceShoppingFactor() : base("فاکتور خرید خدمات", "serviceBuy", accountingDocument.payable, accountingDocument.servicesExpense, false)
        {
        }
    }
}
