namespace accounting.establishment
{
    /// <summary>Opening balances of the received cheques on hand (see RegisteringBeginningBalance).</summary>
    public class RegisteringBeginningBalanceDocumentsReceivable : RegisteringBeginningBalance
    {
        public RegisteringBeginningBalanceDocumentsReceivable() : base(5)
        {
        }
    }
}
