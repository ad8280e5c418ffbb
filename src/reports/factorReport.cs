using System.Data;
using System.Linq;

namespace accounting.reports
{
    /// <summary>
    /// The invoice reports: the saved invoices of a type in factors, with those of its return type
    /// when given (their amounts in a column of their own), filtered by party or number; or the
    /// lines of one line table, filtered by goods or party. Unfinished invoices are left out.
    /// </summary>
    public class factorReport : reportForm
    {
        /// <summary>The invoice type; for a line table that holds two types, the one listed.</summary>
        protected string type;
        private readonly string returnType;

        private static readonly string[] invoiceHeaders = { "factorCode", "شماره", "numberFactor", "شماره فاکتور", "history", "تاریخ", "accountSideName", "طرف حساب",
            "title", "انبار", "totalPrice", "مبلغ فاکتور", "info", "توضیحات" };

        /// <summary>The invoices of type and of returnType ("" for none).</summary>
        protected factorReport(string text, string type, string returnType) : base(text,
            "select f.trackingCode,f.type,f.accountSide,f.factorCode,f.numberFactor,f.history,f.accountSideName,r.title,case when f.type=@p1 then N'برگشت' else N'فاکتور' end as kind,case when f.type=@p0 then f.totalPrice else 0 end as totalPrice,case when f.type=@p1 then f.totalPrice else 0 end as returned,f.info from factors f left join repository r on r.storeCode=f.storeCode and r.code=f.repositoryCode where f.storeCode=@storeCode and f.type in (@p0,@p1) and f.status<>'0' and f.history between @fromHistory and @toHistory and (f.accountSideName like @like or cast(f.factorCode as nvarchar(20))=@filter) order by f.history,f.id",
            "جستجو:", true, returnType == "" ? new[] { "totalPrice" } : new[] { "totalPrice", "returned" },
            returnType == "" ? invoiceHeaders : invoiceHeaders.Concat(new[] { "kind", "نوع", "returned", "مبلغ برگشت" }).ToArray())
        {
            this.type = type;
            this.returnType = returnType;
        }

        /// <summary>The lines of the saved invoices in the line table.</summary>
        protected factorReport(string text, string lineTable) : base(text,
            "select l.trackingCode,l.history,l.factorCode,f.accountSideName,l.repository,l.commodityCode,l.commodity,l.counts,l.kind,l.fee,l.total,l.discount,l.taxPrice+l.tollPrice as tax,l.totalPrice,l.costOF from " + lineTable + " l join factors f on f.storeCode=l.storeCode and f.trackingCode=l.trackingCode where l.storeCode=@storeCode and f.status<>'0' and (@p0='' or f.type=@p0) and l.history between @fromHistory and @toHistory and (l.commodity like @like or f.accountSideName like @like or cast(l.commodityCode as nvarchar(20))=@filter) order by l.history,l.code",
            "جستجو:", true, new[] { "counts", "total", "discount", "tax", "totalPrice" },
            "history", "تاریخ", "factorCode", "شماره", "accountSideName", "طرف حساب", "repository", "انبار", "commodityCode", "کد", "commodity", "شرح",
            "counts", "تعداد", "kind", "واحد", "fee", "فی", "total", "جمع", "discount", "تخفیف", "tax", "مالیات و عوارض", "totalPrice", "جمع کل", "costOF", "بهای تمام شده")
        {
        }

        protected override DataTable rows()
        {
            return table(query, type ?? "", returnType ?? "");
        }
    }
}
