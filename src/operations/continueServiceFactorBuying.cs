namespace accounting.operations
{
    /// <summary>Unfinished services purchase invoices, continued in the services purchase
    /// screen.</summary>
    public class continueServiceFactorBuying : continueServiceFactorSales
    {
        public continueServiceFactorBuying() : base("ادامه ثبت خرید خدمات", "serviceBuy", () => new serviceShoppingFactor())
        {
        }
    }
}
