namespace accounting.basicInformation;

/// <summary>
/// Petty-cash funds of the store (table fund); menu.fundMenu and manualFlatHeaderCodeAccountingMenu
/// pick them. The next free code is proposed; a code already used in the store is refused.
/// The bank screen over its own table.
/// </summary>
public class fund : bank
{
	public fund() : base("fund", "titleFund", "تنخواه", "تعریف تنخواه")
	{
	}
}
