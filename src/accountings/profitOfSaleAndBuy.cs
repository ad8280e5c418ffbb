namespace accounting.accountings
{
    /// <summary>Gross profit of each goods over a date range: its saved sales less sales returns
    /// (net of discount) against their cost price, the priced cost of their stock movements (the
    /// average cost at the time until cost pricing has run).</summary>
    public class profitOfSaleAndBuy : reports.reportForm
    {
        private const string lines = "select l.commodityCode,l.commodity,{0}l.counts as counts,{0}(l.total-l.discount) as amount,(select coalesce(sum(-c.counts*case when c.costOF<>0 then c.costOF else c.fee end),0) from costOfCommodity c " +
            "where c.storeCode=l.storeCode and c.trackingCode=l.trackingCode and c.Commodity=l.commodityCode and c.sortTimeStream=l.sortTimeStream) as cost from {1} l join factors f on f.storeCode=l.storeCode and f.trackingCode=l.trackingCode " +
            "where l.storeCode=@storeCode and f.status='1' and l.history between @fromHistory and @toHistory and (l.commodity like @like or l.commodityCode like @like)";

        public profitOfSaleAndBuy() : base("سود و زیان حاصل از فروش",
            "select commodityCode,commodity,sum(counts) as counts,sum(amount) as amount,sum(cost) as cost,sum(amount)-sum(cost) as profit from (" + string.Format(lines, "", "detileSaleFactor") + " union all " +
            string.Format(lines, "-", "detileSaleFactorReturned") + ") x group by commodityCode,commodity order by commodityCode",
            "کالا:", true, new[] { "amount", "cost", "profit" },
            "commodityCode", "کد کالا", "commodity", "نام کالا", "counts", "تعداد فروش", "amount", "مبلغ فروش", "cost", "بهای تمام شده", "profit", "سود ناخالص")
        {
        }
    }
}
