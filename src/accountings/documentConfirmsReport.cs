namespace accounting.accountings
{
    /// <summary>The confirmed documents. A double-click shows one.</summary>
    public class documentConfirmsReport : markList
    {
        public documentConfirmsReport() : base("گزارش اسناد تایید شده", "confirmStatus=1")
        {
        }
    }
}
