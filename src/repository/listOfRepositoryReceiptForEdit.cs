namespace accounting.repository
{
    /// <summary>Receipts carried out; a double-click opens one to edit or delete it.</summary>
    public class listOfRepositoryReceiptForEdit : noteList
    {
        public listOfRepositoryReceiptForEdit() : base("ویرایش رسید انبار", "receipt", "1")
        {
        }
    }
}
