namespace accounting.operations
{
    /// <summary>Scrapped (waste) goods: they leave stock at their average cost, with a reason;
    /// Dr discardedCommodity, Cr inventory.</summary>
    public class discardedCommoditys : stockNote
    {
        public discardedCommoditys() : base("کالاهای اسقاطی ( ضایعاتی )", "discarded", "علت:")
        {
        }
    }
}
