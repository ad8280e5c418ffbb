namespace accounting.repository
{
    /// <summary>The issue notes carried out, summed per goods with their value.</summary>
    public class ComprehensiveRepositoryDraftWithFeeReport : noteReport
    {
        public ComprehensiveRepositoryDraftWithFeeReport() : base("گزارش حواله تلفیقی ریالی", "draft", "1", true, true)
        {
        }
    }
}
