namespace accounting.repository
{
    /// <summary>A receipt typed in or taken over from a pending purchase: goods in.</summary>
    public class repositoryReceipt : repositoryNote
    {
        public repositoryReceipt() : base("receipt")
        {
        }
    }
}
