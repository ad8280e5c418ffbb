namespace accounting.edit.factorSelling
{
    /// <summary>Saved goods sales invoices; a double-click opens one in the sale screen to edit or delete it.</summary>
    public class listOfSellingForEditing : editList
    {
        public listOfSellingForEditing() : base("ویرایش فاکتور فروش کالا", "sale", code => new operations.sellingFactor { trackingCode = code })
        {
        }
    }
}
