namespace accounting.basicInformation;

/// <summary>
/// Cost centres of the store (table cost); manualFlatHeaderCodeAccountingMenu picks them. The
/// next free code is proposed; a code already used in the store is refused.
/// The bank screen over its own table.
/// </summary>
public class cost : bank
{
	public cost() : base("cost", "titleCost", "مرکز هزینه", "تعریف مرکز هزینه")
	{
	}
}
