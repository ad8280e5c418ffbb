namespace accounting.production
{
    /// <summary>Finished productions with a formula; a double-click opens one to edit or delete it.</summary>
    public class listOfProductionWithFormula : listOfProductionsForEdit
    {
        public listOfProductionWithFormula() : base("ویرایش تولید محصول با فرمول", "formula", "1")
        {
        }
    }
}
