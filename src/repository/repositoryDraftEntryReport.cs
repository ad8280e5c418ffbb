namespace accounting.repository
{
    /// <summary>The lines of the issue notes carried out: goods that left.</summary>
    public class repositoryDraftEntryReport : noteReport
    {
        public repositoryDraftEntryReport() : base("گزارش حواله های خروج انبار", "draft", "1", false, false)
        {
        }
    }
}
