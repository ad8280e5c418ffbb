namespace accounting.repository
{
    /// <summary>The issue notes carried out, summed per goods.</summary>
    public class ComprhensiveRepositoryDraftEntryReport : noteReport
    {
        public ComprhensiveRepositoryDraftEntryReport() : base("گزارش حواله تلفیقی خروجی", "draft", "1", true, false)
        {
        }
    }
}
