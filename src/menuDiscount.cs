/*
 * Shared text fields for a selected discount; both history bounds start at "0" and the rest start
 * empty.
 */
namespace accounting
{
     class menuDiscount
    {
        public static string code = "", title = "", groupCustomerCode = "", commodityCodeGroup="", discountPercent="", 
            beginHistory = "0", endHistory = "0" ,status="";
    }
}
