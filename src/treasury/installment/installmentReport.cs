/*
 * Lists every part of the plans whose saved first due date falls in the date range, one row per
 * part, ordered by plan and then by due date.
 */
namespace accounting.treasury.installment
{
    /// <summary>The instalment plans issued in the date range with their parts, received and
    /// open, filtered by party.</summary>
    public class installmentReport : reports.reportForm
    {
        /// <summary>
        /// On each row paid plus unpaid equals eachPay, because status 1 puts the whole part in
        /// paid and any other status puts it in unpaid; the trailing arguments pair each column
        /// with its header.
        /// </summary>
        public installmentReport() : base("گزارش اقساط",
            "select d.installmentCode,a.fullName,i.amount,i.history as planHistory,d.history,d.eachPay,case when d.status=1 then d.eachPay else 0 end as paid,case when d.status=1 then 0 else d.eachPay end as unpaid,case when i.status=1 then N'تسویه شده' else N'باز' end as planStatus from detailInstallment d join Installment i on i.id=d.installmentCode left join accountSide a on a.id=i.accountSide where i.storeCode=@storeCode and i.history between @fromHistory and @toHistory and (a.fullName like @like) order by d.installmentCode,d.history",
            "طرف حساب:", true, new[] { "paid", "unpaid" },
            "installmentCode", "شماره دفترچه", "fullName", "طرف حساب", "amount", "مبلغ دفترچه", "planHistory", "تاریخ دفترچه", "history", "سررسید قسط", "eachPay", "مبلغ قسط", "paid", "دریافت شده", "unpaid", "مانده", "planStatus", "وضعیت دفترچه")
        {
        }
    }
}
