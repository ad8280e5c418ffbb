/*
 * Sums the stock value of each of the store's warehouses and counts the goods that each one still
 * holds.
 */
namespace accounting.reports
{
    /// <summary>The value of the stock of each warehouse; the total under the grid is the
    /// store's.</summary>
    public class costOfCommodityInRepositoryAndStore : reportForm
    {
        public costOfCommodityInRepositoryAndStore() : base("گزارش جمع بهای کالا/انبار/فروشگاه",
            "select m.repositoryCode,r.title,sum(case when m.remaining<>0 then 1 else 0 end) as goods,sum(m.totalPrice) as totalPrice from middleCommodityAndRepositoryAndCount m left join repository r on r.storeCode=m.storeCode and r.code=m.repositoryCode where m.storeCode=@storeCode and (r.title like @like or m.repositoryCode=@filter) group by m.repositoryCode,r.title order by m.repositoryCode",
            "انبار:", false, new[] { "totalPrice" },
            "repositoryCode", "کد انبار", "title", "انبار", "goods", "تعداد کالاهای موجود", "totalPrice", "ارزش موجودی")
        {
        }
    }
}
