namespace accounting.repository
{
    /// <summary>The issue notes, pending or carried out, summed per goods.</summary>
    public class ComprehensiveRepositoryDraftReport : noteReport
    {
        public ComprehensiveRepositoryDraftReport() : base("گزارش حواله های تلفیقی", "draft", "%", true, false)
        {
        }
    }
}
