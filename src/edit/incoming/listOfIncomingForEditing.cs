namespace accounting.edit.incoming
{
    /// <summary>Saved income; a double-click opens one in the income screen to edit or delete
    /// it.</summary>
    public class listOfIncomingForEditing : cost.listOfCostForEditing
    {
        public listOfIncomingForEditing() : base("ویرایش درآمد", "income", code => new operations.income.incomeEntry { editTrackingCode = code })
        {
        }
    }
}
