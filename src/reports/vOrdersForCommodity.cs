namespace accounting.reports
{
    /// <summary>The goods whose stock in all warehouses is at or below their minimum, with the
    /// count that brings it up to the maximum (the minimum when no larger maximum is set).</summary>
    public class vOrdersForCommodity : reportForm
    {
        public vOrdersForCommodity() : base("گزارش سفارشات",
            "select c.code,c.name,c.kind,c.alirtMinimumCount,c.alirtMaximumCount,coalesce(sum(m.remaining),0) as remaining,(case when c.alirtMaximumCount>c.alirtMinimumCount then c.alirtMaximumCount else c.alirtMinimumCount end)-coalesce(sum(m.remaining),0) as orderCount from commodity c left join middleCommodityAndRepositoryAndCount m on m.storeCode=c.storeCode and m.commodityCode=c.code where c.storeCode=@storeCode and c.status=1 and c.alirtMinimumCount>0 and (c.name like @like or cast(c.code as nvarchar(20))=@filter) group by c.code,c.name,c.kind,c.alirtMinimumCount,c.alirtMaximumCount having coalesce(sum(m.remaining),0)<=c.alirtMinimumCount order by c.code",
            "کالا:", false, new string[0],
            "code", "کد کالا", "name", "نام کالا", "kind", "واحد", "alirtMinimumCount", "حداقل موجودی", "alirtMaximumCount", "حداکثر موجودی", "remaining", "موجودی", "orderCount", "تعداد سفارش")
        {
        }
    }
}
