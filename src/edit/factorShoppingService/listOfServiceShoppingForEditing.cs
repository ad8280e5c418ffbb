namespace accounting.edit.factorShoppingService
{
    /// <summary>Saved services purchase invoices; a double-click opens one in its screen to edit or delete it.</summary>
    public class listOfServiceShoppingForEditing : editList
    {
        public listOfServiceShoppingForEditing() : base("ویرایش فاکتور خرید خدمات", "serviceBuy", code => new operations.serviceShoppingFactor { trackingCode = code })
        {
        }
    }
}
