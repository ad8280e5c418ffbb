namespace accounting.establishment
{
    /// <summary>Opening balances of the cash boxes (see RegisteringBeginningBalance).</summary>
    public class RegisteringBeginningBalanceAccountsCash : RegisteringBeginningBalance
    {
        public RegisteringBeginningBalanceAccountsCash() : base(1)
        {
        }
    }
}
