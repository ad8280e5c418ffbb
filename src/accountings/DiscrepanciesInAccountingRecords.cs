/*
 * The report is defined entirely by the query and column list handed to reportForm. The query
 * gathers three kinds of money-moving records, looks up their accounting documents by
 * trackingCode, and keeps only the records that disagree with them.
 */
namespace accounting.accountings
{
    /// <summary>The saved invoices, receipts and payments over a date range whose accounting
    /// document is missing or whose document's amount differs from theirs.</summary>
    public class DiscrepanciesInAccountingRecords : reports.reportForm
    {
        /// <summary>
        /// Only invoices with status '1' are taken, and receipts and payments are left-joined to
        /// accountSide so that a record without a side still shows, with an empty party for the
        /// like filter. documentCode is the highest document with the same trackingCode, and
        /// documentAmount is the sum of its debtor lines, or 0 when there are none. For example, an
        /// invoice of 500 with lines of 300 and 200 is hidden, while one with only 300 is listed; a
        /// record of 500 with no document is listed, but one of 0 is not. The date and like filters
        /// apply after the union.
        /// </summary>
        public DiscrepanciesInAccountingRecords() : base("مغایرت های اسناد حسابداری",
            "select * from (select x.*,(select max(documentCode) from detailDocumentAccounting d where d.storeCode=@storeCode and d.trackingCode=x.trackingCode) as documentCode," +
            "(select coalesce(sum(debtor),0) from detailDocumentAccounting d where d.storeCode=@storeCode and d.trackingCode=x.trackingCode) as documentAmount from (" +
            "select case type when 'buy' then N'خرید کالا' when 'sale' then N'فروش کالا' when 'buyReturned' then N'برگشت از خرید' when 'saleReturned' then N'برگشت از فروش' when 'serviceBuy' then N'خرید خدمات' else N'فروش خدمات' end as kind," +
            "factorCode as number,history,accountSideName as party,totalPrice as amount,trackingCode from factors where storeCode=@storeCode and status='1' and type in ('buy','sale','buyReturned','saleReturned','serviceBuy','serviceSale') " +
            "union all select N'دریافت',r.id,r.history,a.fullName,r.amount,r.trackingCode from receivedFromAccountSide r left join accountSide a on a.id=r.accountSide where r.storeCode=@storeCode " +
            "union all select N'پرداخت',p.id,p.history,a.fullName,p.amount,p.trackingCode from peymentFromAccountSide p left join accountSide a on a.id=p.accountSide where p.storeCode=@storeCode) x) y " +
            "where documentAmount<>amount and history between @fromHistory and @toHistory and (coalesce(party,'') like @like or kind like @like) order by history,kind,number",
            "نوع یا طرف حساب:", true, new[] { "amount", "documentAmount" },
            "kind", "نوع", "number", "شماره", "history", "تاریخ", "party", "طرف حساب", "amount", "مبلغ", "documentCode", "شماره سند", "documentAmount", "مبلغ سند")
        {
        }
    }
}
