/*
 * Lists the stock of each goods in each warehouse, with the quantity, the unit cost and the total
 * value.
 */
namespace accounting.reports
{
    /// <summary>Stock on hand per goods and warehouse, with its average cost and value, filtered
    /// by goods or warehouse.</summary>
    public class reportRepositoryRemaining : reportForm
    {
        /// <summary>
        /// The inner join drops stock rows whose goods code has no commodity row. The code is cast
        /// to text so that the filter matches it exactly, while names and titles are matched with
        /// like.
        /// </summary>
        public reportRepositoryRemaining() : base("گزارش موجودی کالا و انبار",
            "select m.commodityCode,c.name,c.kind,m.repositoryCode,r.title,m.remaining,m.costOf,m.totalPrice from middleCommodityAndRepositoryAndCount m join commodity c on c.code=m.commodityCode left join repository r on r.storeCode=m.storeCode and r.code=m.repositoryCode where m.storeCode=@storeCode and (c.name like @like or r.title like @like or cast(m.commodityCode as nvarchar(20))=@filter) order by m.commodityCode,m.repositoryCode",
            "جستجو:", false, new[] { "remaining", "totalPrice" },
            "commodityCode", "کد کالا", "name", "نام کالا", "kind", "واحد", "repositoryCode", "کد انبار", "title", "انبار", "remaining", "موجودی", "costOf", "بهای واحد", "totalPrice", "ارزش موجودی")
        {
        }
    }
}
