namespace accounting.edit.factorReturnFormSelling
{
    /// <summary>Saved sales returns; a double-click opens one in its screen to edit or delete it.</summary>
    public class listOfReturnFormSellingForEdit : editList
    {
        public listOfReturnFormSellingForEdit() : base("ویرایش فاکتور برگشت از فروش کالا", "saleReturned", code => new operations.returnFromSale { trackingCode = code })
        {
        }
    }
}
