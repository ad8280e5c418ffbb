namespace accounting.establishment
{
    /// <summary>Opening balances of the parties' receivable accounts (see RegisteringBeginningBalance).</summary>
    public class RegisteringBeginningBalanceAccountsReceivable : RegisteringBeginningBalance
    {
        public RegisteringBeginningBalanceAccountsReceivable() : base(3)
        {
        }
    }
}
