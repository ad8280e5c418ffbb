using accounting.reports;

namespace accounting.accountings
{
    /// <summary>The journal in the tax office's layout: the debits and credits of each day per
    /// general heading.</summary>
    public class newsOfficeDocumentForTax : reportForm
    {
        public newsOfficeDocumentForTax() : base("نمونه دفتر روزنامه برای مالیات",
            "select d.history,s.parentCode,g.title,sum(d.debtor) as debtor,sum(d.creditor) as creditor from detailDocumentAccounting d join codingAccounting s on s.code=d.headingCode left join codingAccounting g on g.code=s.parentCode where d.storeCode=@storeCode and d.history between @fromHistory and @toHistory group by d.history,s.parentCode,g.title order by d.history,s.parentCode",
            null, true, new[] { "debtor", "creditor" },
            "history", "تاریخ", "parentCode", "کد حساب کل", "title", "حساب کل", "debtor", "بدهکار", "creditor", "بستانکار")
        {
        }
    }
}
