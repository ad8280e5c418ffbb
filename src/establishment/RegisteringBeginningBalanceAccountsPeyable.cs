namespace accounting.establishment
{
    /// <summary>Opening balances of the parties' payable accounts (see RegisteringBeginningBalance).</summary>
    public class RegisteringBeginningBalanceAccountsPeyable : RegisteringBeginningBalance
    {
        public RegisteringBeginningBalanceAccountsPeyable() : base(4)
        {
        }
    }
}
