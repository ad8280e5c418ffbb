namespace accounting.Taxpayer
{
    /// <summary>Sends cancelling invoices of sent sales invoices.</summary>
    public class listOfReturnedFactorToSendTaxPayerSystem : listOfFactorToSendTaxPayerSystem
    {
        public listOfReturnedFactorToSendTaxPayerSystem() : base("ارسال فاکتور های ابطالی فروش کالا به سامانه مودیان", 3)
        {
        }
    }
}
