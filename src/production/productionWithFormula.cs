namespace accounting.production
{
    /// <summary>Production with a formula: button7 picks a formula (listOfProductionFormula,
    /// through menuProduction), which brings the product; the inputs are the formula's lines times
    /// the counts produced. Saved, checked and edited as productionCommodity.</summary>
    public class productionWithFormula : productionCommodity
    {
        public productionWithFormula() : base("تولید محصول با فرمول", "formula")
        {
        }
    }
}
