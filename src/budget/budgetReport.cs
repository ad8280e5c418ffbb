using accounting.reports;

namespace accounting.budget;

/// <summary>
/// Budget against actual: each allocation that meets the date range, with what the document
/// lines of its heading spent within its period (debit less credit) and what is left.
/// </summary>
public class budgetReport : reportForm
{
	public budgetReport() : base("گزارش تطبیق بودجه",
		"select x.*,x.amount-x.spent as remaining from (select b.id,b.headingCode,c.title,b.fromHistory,b.toHistory,b.amount," +
		"coalesce((select sum(d.debtor-d.creditor) from detailDocumentAccounting d where d.storeCode=b.storeCode and d.headingCode=b.headingCode and d.history between b.fromHistory and b.toHistory),0) as spent " +
		"from budgetAllocation b left join codingAccounting c on c.code=b.headingCode where b.storeCode=@storeCode and b.fromHistory<=@toHistory and b.toHistory>=@fromHistory " +
		"and (b.headingCode like @like or c.title like @like)) x order by x.headingCode,x.fromHistory",
		"سرفصل:", true, new[] { "amount", "spent", "remaining" },
		"id", "کد", "headingCode", "کد سرفصل", "title", "سرفصل", "fromHistory", "از تاریخ", "toHistory", "تا تاریخ",
		"amount", "بودجه", "spent", "هزینه شده", "remaining", "مانده")
	{
	}
}
