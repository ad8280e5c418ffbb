using System.Windows.Forms;

namespace accounting.operations
{
    /// <summary>Unfinished sales invoices; a double-click opens one in the sale screen to finish
    /// it.</summary>
    public class continueFactorSales : factorList
    {
        public continueFactorSales() : base("ادامه ثبت فروش کالا", "sale", "0")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            using (sellingFactor form = new sellingFactor { trackingCode = row.Cells["trackingCode"].Value.ToString() })
                form.ShowDialog(this);
            grid();
        }
    }
}
