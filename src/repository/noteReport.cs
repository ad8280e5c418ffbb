using System.Collections.Generic;
using System.Data;

namespace accounting.repository
{
    /// <summary>
    /// The warehouse reports: the lines of the receipts or issue notes (repositoryNote) in a date
    /// range, filtered by warehouse, or those lines summed per goods, with or without their fee
    /// and value. Each report is a subclass that gives its caption, the note type, the status it
    /// shows ("%" all, "1" carried out) and its shape.
    /// </summary>
    public class noteReport : reports.reportForm
    {
        private readonly string type, status;

        protected noteReport(string text, string type, string status, bool summed, bool withFee) : base(text,
            (summed ? "select n.commodityCode,n.commodity,sum(n.counts) counts,case when sum(n.counts)=0 then 0 else sum(n.totalPrice)/sum(n.counts) end fee,sum(n.totalPrice) totalPrice"
                : "select n.noteCode,n.history,r.title,n.commodityCode,n.commodity,n.counts,n.fee,n.totalPrice,n.info,case when n.status='1' then N'اجرا شده' else N'در انتظار' end state") +
            " from repositoryNote n join repository r on r.storeCode=n.storeCode and r.code=n.repositoryCode where n.storeCode=@storeCode and n.type=@p0 and n.status like @p1 and n.history between @fromHistory and @toHistory and (r.title like @like or n.repositoryCode like @like)" +
            (summed ? " group by n.commodityCode,n.commodity order by n.commodityCode" : " order by n.history,n.noteCode"),
            "انبار:", true, withFee ? new[] { "counts", "totalPrice" } : new[] { "counts" }, captions(summed, withFee))
        {
            this.type = type;
            this.status = status;
        }

        private static string[] captions(bool summed, bool withFee)
        {
            List<string> list = new List<string>();
            if (!summed)
                list.AddRange(new[] { "noteCode", "شماره", "history", "تاریخ", "title", "انبار" });
            list.AddRange(new[] { "commodityCode", "کد کالا", "commodity", "نام کالا", "counts", "تعداد" });
            if (withFee)
                list.AddRange(new[] { "fee", "فی", "totalPrice", "مبلغ" });
            if (!summed)
                list.AddRange(new[] { "info", "شرح", "state", "وضعیت" });
            return list.ToArray();
        }

        protected override DataTable rows()
        {
            return table(query, type, status);
        }
    }
}
