namespace accounting.edit.factorSellingService
{
    /// <summary>Saved services sales invoices; a double-click opens one in its screen to edit or delete it.</summary>
    public class listOfServiceSellingForEditing : editList
    {
        public listOfServiceSellingForEditing() : base("ویرایش فاکتور فروش خدمات", "serviceSale", code => new operations.serviceSellingFactor { trackingCode = code })
        {
        }
    }
}
