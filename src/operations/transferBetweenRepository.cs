namespace accounting.operations
{
    /// <summary>Transfer note between warehouses: the goods leave one warehouse at their average
    /// cost and enter the other at that cost; refused past stock. Its edit list
    /// (listOfTransferRepositoryToRepositoryForEditing) opens a saved note by setting trackingCode
    /// before Show.</summary>
    public class transferBetweenRepository : stockNote
    {
        public transferBetweenRepository() : base("حواله بین انبارها", "transfer")
        {
        }
    }
}
