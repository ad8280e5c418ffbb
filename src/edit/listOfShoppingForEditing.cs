namespace accounting.edit
{
    /// <summary>Saved goods purchase invoices; a double-click opens one in the purchase screen to edit or delete it.</summary>
    public class listOfShoppingForEditing : editList
    {
        public listOfShoppingForEditing() : base("ویرایش فاکتور خرید کالا", "buy", code => new basicInformation.entryBuyCommadity { trackingCode = code })
        {
        }
    }
}
