namespace accounting.reports
{
    /// <summary>The balance of every heading of the chart in the range, with its general heading's
    /// and group's lines summed into them, filtered by code or title.</summary>
    public class reportHeadingsRemaining : reportForm
    {
        /// <summary>The headings that meet condition (on codingAccounting c) with the sums of
        /// their own lines and of the lines under them.</summary>
        public static string balances(string condition)
        {
            return "select c.code,c.title,c.level,coalesce(sum(x.debtor),0) as debtor,coalesce(sum(x.creditor),0) as creditor,coalesce(sum(x.debtor-x.creditor),0) as remaining from codingAccounting c left join (select d.debtor,d.creditor,s.code as c3,s.parentCode as c2,g.parentCode as c1 from detailDocumentAccounting d join codingAccounting s on s.code=d.headingCode left join codingAccounting g on g.code=s.parentCode where d.storeCode=@storeCode and d.history between @fromHistory and @toHistory) x on c.code in (x.c1,x.c2,x.c3) where " + condition + " group by c.code,c.title,c.level order by c.code";
        }

        public static readonly string[] balanceHeaders = { "code", "کد", "title", "عنوان", "debtor", "بدهکار", "creditor", "بستانکار", "remaining", "مانده (بدهکار +، بستانکار -)" };

        public reportHeadingsRemaining() : base("گزارش مانده سرفصل ها", balances("(c.code like @like or c.title like @like)"), "سرفصل:", true, new string[0], balanceHeaders)
        {
        }
    }
}
