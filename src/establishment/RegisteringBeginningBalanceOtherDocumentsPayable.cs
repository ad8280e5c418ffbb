namespace accounting.establishment
{
    /// <summary>Opening balances of the other payables (see RegisteringBeginningBalance).</summary>
    public class RegisteringBeginningBalanceOtherDocumentsPayable : RegisteringBeginningBalance
    {
        public RegisteringBeginningBalanceOtherDocumentsPayable() : base(8)
        {
        }
    }
}
