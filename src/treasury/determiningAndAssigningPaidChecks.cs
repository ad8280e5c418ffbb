using accounting.accountings;

namespace accounting.treasury
{
    /// <summary>The outcome of a cheque the store paid: cleared from its bank account, or bounced back to the party as a debt (see checkOperation).</summary>
    public class determiningAndAssigningPaidChecks : checkOperation
    {
        public determiningAndAssigningPaidChecks() : base("ثبت عملیات چک پرداختی", true, "'0'", "1", "پاس شده", accountingDocument.bank, same, "2", "برگشت خورده", accountingDocument.payable, party)
        {
        }
    }
}
