using accounting.accountings;

namespace accounting.operations.income
{
    /// <summary>Income against a cost centre of the income heading, received into a cash box,
    /// bank account or fund: Dr the cash box, bank or fund, Cr income [cost centre]. Its rows are
    /// costs rows of type "income"; editTrackingCode opens a saved one.</summary>
    public class incomeEntry : cost.costEntry
    {
        public incomeEntry() : base("ثبت درآمد", "income", accountingDocument.income, "مرکز درآمد:", "دریافت به:")
        {
        }
    }
}
