namespace accounting.establishment
{
    /// <summary>Opening balances of the bank accounts (see RegisteringBeginningBalance).</summary>
    public class RegisteringBeginningBalanceAccountsBankAccount : RegisteringBeginningBalance
    {
        public RegisteringBeginningBalanceAccountsBankAccount() : base(2)
        {
        }
    }
}
