using accounting.accountings;

namespace accounting.reports
{
    /// <summary>The balance of each bank account: the bank heading (see reportCustomerRemaining).</summary>
    public class reportBanksRemaining : reportCustomerRemaining
    {
        public reportBanksRemaining() : base("گزارش مانده حساب های بانکی", "1", accountingDocument.bank, "حساب بانکی:")
        {
        }
    }
}
