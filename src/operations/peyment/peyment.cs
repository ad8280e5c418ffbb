namespace accounting.operations.peyment
{
    /// <summary>
    /// A payment to an account party: the receipt screen over the payment tables and postings
    /// (see received.received).
    /// </summary>
    public class peyment : received.received
    {
        public peyment() : base(true)
        {
        }
    }
}
