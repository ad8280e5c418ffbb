using accounting.reports;

namespace accounting.accountings
{
    /// <summary>The trial balance: debits, credits and the debit or credit balance of each heading
    /// at the chosen level (1 group, 2 general, 3 subsidiary, the default).</summary>
    public class TrialBalanceReport : reportForm
    {
        public TrialBalanceReport() : base("گزارش تراز آزمایشی",
            "select x.code,c.title,sum(x.debtor) as debtor,sum(x.creditor) as creditor,case when sum(x.debtor)>sum(x.creditor) then sum(x.debtor)-sum(x.creditor) else 0 end as remainingDebtor,case when sum(x.creditor)>sum(x.debtor) then sum(x.creditor)-sum(x.debtor) else 0 end as remainingCreditor from (select case @filter when '1' then g.parentCode when '2' then s.parentCode else s.code end as code,d.debtor,d.creditor from detailDocumentAccounting d join codingAccounting s on s.code=d.headingCode left join codingAccounting g on g.code=s.parentCode where d.storeCode=@storeCode and d.history between @fromHistory and @toHistory) x left join codingAccounting c on c.code=x.code group by x.code,c.title order by x.code",
            "سطح (۱ تا ۳):", true, new[] { "debtor", "creditor", "remainingDebtor", "remainingCreditor" },
            "code", "کد", "title", "عنوان سرفصل", "debtor", "گردش بدهکار", "creditor", "گردش بستانکار", "remainingDebtor", "مانده بدهکار", "remainingCreditor", "مانده بستانکار")
        {
        }
    }
}
