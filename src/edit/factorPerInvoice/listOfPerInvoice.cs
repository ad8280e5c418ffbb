namespace accounting.edit.factorPerInvoice
{
    /// <summary>Saved sales pro-formas not yet finalized; a double-click opens one in its screen to edit or delete it.</summary>
    public class listOfPerInvoice : editList
    {
        public listOfPerInvoice() : base("ویرایش پیش فاکتور فروش کالا", "preInvoice", code => new operations.preInvoice { trackingCode = code })
        {
        }
    }
}
