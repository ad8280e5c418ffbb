namespace accounting.Taxpayer
{
    /// <summary>Sends corrective invoices of sent sales invoices.</summary>
    public class editFactorToSendTaxPayerSystemReport : listOfFactorToSendTaxPayerSystem
    {
        public editFactorToSendTaxPayerSystemReport() : base("ارسال فاکتور های اصلاحی فروش کالا به سامانه مودیان", 2)
        {
        }
    }
}
