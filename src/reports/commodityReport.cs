/*
 * Lists the store's goods with their units, three prices, minimum-stock level, barcode and status;
 * the filter text is matched against name, sub-code and code through @like.
 */
namespace accounting.reports
{
    /// <summary>The goods list, filtered by code, sub-code or name.</summary>
    public class commodityReport : reportForm
    {
        /// <summary>
        /// The trailing arguments pair each query column with its grid header, and the empty array
        /// asks for no totals under the grid.
        /// </summary>
        public commodityReport() : base("گزارش کالا ها",
            "select code,subcode,name,groupName,kind,kind2,RatioKinds,newPriceOne,newPriceTwo,newPriceThree,alirtMinimumCount,barcodeOne,status from commodity where storeCode=@storeCode and (name like @like or subcode like @like or code like @like) order by code",
            "کالا:", false, new string[0],
            "code", "کد", "subcode", "کد فرعی", "name", "نام کالا", "groupName", "گروه", "kind", "واحد اول", "kind2", "واحد دوم", "RatioKinds", "نسبت واحدها",
            "newPriceOne", "قیمت یک", "newPriceTwo", "قیمت دو", "newPriceThree", "قیمت سه", "alirtMinimumCount", "حداقل موجودی", "barcodeOne", "بارکد", "status", "فعال")
        {
        }
    }
}
