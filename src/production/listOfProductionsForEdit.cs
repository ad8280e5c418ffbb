using System.Windows.Forms;

namespace accounting.production
{
    /// <summary>
    /// Finished just-in-time productions; a double-click opens one to edit or delete it. The
    /// protected constructor lists the productions of another type ("" all) and status ('0'
    /// unfinished, '1' done, '2' priced) from the table production.
    /// </summary>
    public class listOfProductionsForEdit : operations.factorList
    {
        public listOfProductionsForEdit() : this("ویرایش تولید بهنگام محصول", "commodity", "1")
        {
        }

        protected listOfProductionsForEdit(string text, string type, string status) : base(text, type, status,
            "select trackingCode,type,productionCode,history,productName,counts,totalCostOf,pricedTotalCostOf,info from production where storeCode=@storeCode and (type=@p0 or @p0='') and status=@p1 and history between @fromHistory and @toHistory and (productName like @like or info like @like) order by productionCode",
            "محصول یا شرح:", new[] { "totalCostOf" }, "productionCode", "شماره", "history", "تاریخ", "productName", "محصول", "counts", "تعداد",
            "totalCostOf", "بهای تولید", "pricedTotalCostOf", "بهای قیمت گذاری", "info", "شرح")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            using (productionCommodity form = row.Cells["type"].Value.ToString() == "formula" ? new productionWithFormula() : new productionCommodity())
            {
                form.trackingCode = row.Cells["trackingCode"].Value.ToString();
                form.ShowDialog(this);
            }
            grid();
        }
    }
}
