namespace accounting.edit.factorReturnFormShopping
{
    /// <summary>Saved purchase returns; a double-click opens one in its screen to edit or delete it.</summary>
    public class listOfReturnFormShoppingForEdit : editList
    {
        public listOfReturnFormShoppingForEdit() : base("ویرایش فاکتور برگشت از خرید کالا", "buyReturned", code => new operations.returnFormShopping { trackingCode = code })
        {
        }
    }
}
