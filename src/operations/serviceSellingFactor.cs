using System.Data;
using System.Windows.Forms;
using accounting.accountings;

namespace accounting.operations
{
    /// <summary>Services sales invoice: the services of basic information instead of goods, at
    /// their price, with no stock; Dr the customer, Cr services income and tax and toll. The
    /// services purchase invoice is the same form through the protected constructor.</summary>
    public class serviceSellingFactor : factorForm
    {
        public serviceSellingFactor() : this("فاکتور فروش خدمات", "serviceSale", accountingDocument.receivable, accountingDocument.servicesIncome, true)
        {
        }

        protected serviceSellingFactor(string text, string type, string partyHeading, string goodsHeading, bool partyDebit) : base(text, type, 0, partyHeading, goodsHeading, partyDebit)
        {
        }

        /// <summary>The service of that code, in the columns of a goods row: its price as the
        /// price, no units, no tax and toll flags.</summary>
        protected override DataRow goodsRow(string text)
        {
            DataTable rows = read("select cast(code as int) as code,name,'' as kindCode,N'خدمت' as kind,'' as kindCode2,'' as kind2,0 as RatioKinds,price as newPriceOne,0 as taxRate,0 as tollRate," +
                "0 as taxStatusSale,0 as tollStatusSale,0 as taxStatusBuy,0 as tollStatusBuy,'' as discountCode from services where storeCode=@storeCode and status=1 and code=@p0", text.Trim());
            return rows.Rows.Count > 0 ? rows.Rows[0] : null;
        }

        protected override Form goodsPicker()
        {
            return new menu.servicesMenu();
        }
    }
}
