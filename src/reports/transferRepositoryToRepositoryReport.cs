/*
 * Lists warehouse-to-warehouse transfers in the date range by pairing each outgoing movement with
 * its incoming movement. The pair is joined on the same trackingCode and goods, and both must
 * carry the transfer movement type.
 */
using System.Data;

namespace accounting.reports
{
    /// <summary>The transfer notes between warehouses: the movements of a note out of one
    /// warehouse and into another under one trackingCode, filtered by goods or warehouse.</summary>
    public class transferRepositoryToRepositoryReport : reportForm
    {
        public const string movement = "transfer";

        /// <summary>
        /// The out row has negative counts and the in row positive counts. Negating them shows the
        /// quantity moved: o.counts -5 at fee 1000 gives counts 5 and amount 5000. Warehouse titles
        /// come from the out row's and the in row's repository.
        /// </summary>
        public transferRepositoryToRepositoryReport() : base("گزارش جامع حواله های انتقالی کالا بین انبار ها",
            "select o.history,o.trackingCode,o.Commodity,c.name,a.title as fromTitle,b.title as toTitle,-o.counts as counts,o.fee,-o.counts*o.fee as amount from costOfCommodity o join costOfCommodity i on i.storeCode=o.storeCode and i.trackingCode=o.trackingCode and i.Commodity=o.Commodity and i.movementType=@p0 and i.counts>0 left join commodity c on c.code=o.Commodity left join repository a on a.storeCode=o.storeCode and a.code=o.repository left join repository b on b.storeCode=i.storeCode and b.code=i.repository where o.storeCode=@storeCode and o.movementType=@p0 and o.counts<0 and o.history between @fromHistory and @toHistory and (c.name like @like or a.title like @like or b.title like @like) order by o.sortTimeStream,o.id",
            "جستجو:", true, new[] { "counts", "amount" },
            "history", "تاریخ", "Commodity", "کد کالا", "name", "نام کالا", "fromTitle", "از انبار", "toTitle", "به انبار", "counts", "تعداد", "fee", "بهای واحد", "amount", "ارزش")
        {
        }

        protected override DataTable rows()
        {
            return table(query, movement);
        }
    }
}
