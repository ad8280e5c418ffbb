namespace accounting.establishment
{
    /// <summary>Opening balances of the other receivables (see RegisteringBeginningBalance).</summary>
    public class RegisteringBeginningBalanceOtherDocumentsReceivable : RegisteringBeginningBalance
    {
        public RegisteringBeginningBalanceOtherDocumentsReceivable() : base(7)
        {
        }
    }
}
