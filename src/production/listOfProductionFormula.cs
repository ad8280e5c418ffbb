/*
 * Lists formula input rows; a formula with several inputs repeats its number, title and product on
 * each row. Only when opened with ShowDialog does a double-click return a choice.
 */
using System.Windows.Forms;

namespace accounting.production
{
    /// <summary>The production formulas and their inputs, filtered by title or product. As a
    /// picker (ShowDialog) a double-click leaves the formula and its product in menuProduction.</summary>
    public class listOfProductionFormula : reports.reportForm
    {
        /// <summary>
        /// Builds the list under its own title.
        /// </summary>
        public listOfProductionFormula() : this("لیست فرمول های تولید")
        {
        }

        /// <summary>
        /// Protected so a derived list can reuse the same query and columns under another title.
        /// </summary>
        protected listOfProductionFormula(string text) : base(text,
            "select formulaCode,title,commodityProduct,productName,commodityCode,commodity,counts,kind,kind2 from productionFormula where storeCode=@storeCode and (title like @like or productName like @like) order by formulaCode,id",
            "عنوان یا محصول:", false, new string[0], "formulaCode", "شماره", "title", "عنوان", "productName", "محصول", "commodityCode", "کد ماده", "commodity", "ماده اولیه",
            "counts", "تعداد برای یک واحد", "kind", "واحد", "kind2", "واحد فرعی")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            // When shown non-modally, a double-click does nothing.
            if (!Modal)
                return;
            // The choice is left in menuProduction's static fields for the caller to read after
            // the dialog closes.
            menuProduction.code = row.Cells["formulaCode"].Value.ToString();
            menuProduction.name = row.Cells["title"].Value.ToString();
            menuProduction.commodityCode = row.Cells["commodityProduct"].Value.ToString();
            menuProduction.commodityName = row.Cells["productName"].Value.ToString();
            Close();
        }
    }
}
