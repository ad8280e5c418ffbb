namespace accounting.production
{
    /// <summary>Just-in-time productions kept unfinished; a double-click opens one to go on with it.</summary>
    public class listOfProductionCommodityForContinue : listOfProductionsForEdit
    {
        public listOfProductionCommodityForContinue() : base("ادامه تولید بهنگام محصول", "commodity", "0")
        {
        }
    }
}
