namespace accounting.operations
{
    /// <summary>Transfer note between warehouses: the goods leave one warehouse at their average
    /// cost and enter the other at that cost; refused past stock. Issue 16's list opens a saved
    /// note by setting trackingCode before Show.</summary>
    public class transferBetweenRepository : stockNote
    {
        public transferBetweenRepository() : base("حواله بین انبارها", "transfer")
        {
        }
    }
}
