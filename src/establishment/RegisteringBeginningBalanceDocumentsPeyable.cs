namespace accounting.establishment
{
    /// <summary>Opening balances of the issued cheques not yet cleared (see RegisteringBeginningBalance).</summary>
    public class RegisteringBeginningBalanceDocumentsPeyable : RegisteringBeginningBalance
    {
        public RegisteringBeginningBalanceDocumentsPeyable() : base(6)
        {
        }
    }
}
