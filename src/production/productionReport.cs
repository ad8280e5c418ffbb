namespace accounting.production
{
    /// <summary>The finished productions in a date range, one row per input: the product, its counts
    /// and unit cost (as priced once priced), the input, its counts and cost.</summary>
    public class productionReport : reports.reportForm
    {
        public productionReport() : base("گزارش تولید محصول",
            "select p.productionCode,p.history,p.productName,p.counts as productCounts,(case when p.status='2' then p.pricedTotalCostOf else p.totalCostOf end)/p.counts as productCostOf,d.commodityName,d.counts,d.kind,d.totalCostOf from production p join detailProduction d on d.storeCode=p.storeCode and d.trackingCode=p.trackingCode where p.storeCode=@storeCode and p.history between @fromHistory and @toHistory and (p.productName like @like or d.commodityName like @like) order by p.productionCode,d.id",
            "محصول یا ماده:", true, new[] { "totalCostOf" }, "productionCode", "شماره", "history", "تاریخ", "productName", "محصول", "productCounts", "تعداد محصول",
            "productCostOf", "بهای واحد محصول", "commodityName", "ماده اولیه", "counts", "تعداد", "kind", "واحد", "totalCostOf", "بهای ماده")
        {
        }
    }
}
