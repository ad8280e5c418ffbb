using System.Windows.Forms;

namespace accounting.operations
{
    /// <summary>
    /// The pro-formas not yet finalized. A double-click opens the sale screen with the
    /// pro-forma's party, warehouse and lines; once that sale is saved the pro-forma is marked
    /// finalized (status "2"). The sale keeps the pro-forma's title unless
    /// setting.changingThePreSaleTitleToSale is set.
    /// </summary>
    public class finalizingTheInvoice : factorList
    {
        public finalizingTheInvoice() : base("قطعی کردن پیش فاکتور", "preInvoice", "1")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            string from = row.Cells["trackingCode"].Value.ToString();
            using (sellingFactor sale = new sellingFactor { beforFactorCode = from })
            {
                if (!setting.changingThePreSaleTitleToSale)
                    sale.Text = "پیش فاکتور فروش";
                sale.ShowDialog(this);
            }
            factorForm.execute("update factors set status='2' where storeCode=@storeCode and trackingCode=@p0 and exists (select 1 from factors where storeCode=@storeCode and type='sale' and status='1' and beforFactorCode=@p0)", from);
            grid();
        }
    }
}
