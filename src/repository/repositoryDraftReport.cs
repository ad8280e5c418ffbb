namespace accounting.repository
{
    /// <summary>The lines of the issue notes, pending or carried out.</summary>
    public class repositoryDraftReport : noteReport
    {
        public repositoryDraftReport() : base("گزارش حواله انبار", "draft", "%", false, false)
        {
        }
    }
}
