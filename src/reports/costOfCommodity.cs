namespace accounting.reports
{
    /// <summary>The cost price of the goods purchased in the range: each purchase's movement in
    /// costOfCommodity with its unit cost (price less discount plus carriage) and its priced cost,
    /// filtered by goods.</summary>
    public class costOfCommodity : reportForm
    {
        public costOfCommodity() : base("بهای تمام شده کالای خریداری شده",
            "select m.history,f.factorCode,f.accountSideName,r.title,m.Commodity,c.name,m.counts,m.fee,m.counts*m.fee as amount,m.costOF from costOfCommodity m left join commodity c on c.code=m.Commodity left join repository r on r.storeCode=m.storeCode and r.code=m.repository left join factors f on f.storeCode=m.storeCode and f.trackingCode=m.trackingCode where m.storeCode=@storeCode and m.movementType='buy' and m.history between @fromHistory and @toHistory and (c.name like @like or cast(m.Commodity as nvarchar(20))=@filter) order by m.sortTimeStream,m.id",
            "کالا:", true, new[] { "counts", "amount" },
            "history", "تاریخ", "factorCode", "شماره فاکتور", "accountSideName", "تامین کننده", "title", "انبار", "Commodity", "کد کالا", "name", "نام کالا",
            "counts", "تعداد", "fee", "بهای تمام شده واحد", "amount", "بهای تمام شده", "costOF", "بهای قیمت گذاری شده")
        {
        }
    }
}
