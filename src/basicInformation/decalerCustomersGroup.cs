namespace accounting.basicInformation;

/// <summary>
/// Customer groups of the store (table customersGroup); declareDiscount gives a discount to a
/// group. The next free code is proposed; a code already used in the store is refused.
/// The bank screen over its own table.
/// </summary>
public class decalerCustomersGroup : bank
{
	public decalerCustomersGroup() : base("customersGroup", "title", "گروه مشتری", "ایجاد گروه مشتری")
	{
	}
}
