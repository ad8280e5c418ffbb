namespace accounting.repository
{
    /// <summary>Issue notes carried out; a double-click opens one to edit or delete it.</summary>
    public class listOfRepositoryDraftForEdit : noteList
    {
        public listOfRepositoryDraftForEdit() : base("ویرایش حواله انبار", "draft", "1")
        {
        }
    }
}
