using System;
using System.Windows.Forms;

namespace accounting.operations
{
    /// <summary>Unfinished services sales invoices; a double-click opens one in its screen to
    /// finish it. The services purchase list is the same through the protected constructor.</summary>
    public class continueServiceFactorSales : factorList
    {
        private readonly Func<factorForm> screen;

        public continueServiceFactorSales() : this("ادامه ثبت فروش خدمات", "serviceSale", () => new serviceSellingFactor())
        {
        }

        protected continueServiceFactorSales(string text, string type, Func<factorForm> screen) : base(text, type, "0")
        {
            this.screen = screen;
        }

        protected override void pick(DataGridViewRow row)
        {
            using (factorForm form = screen())
            {
                form.trackingCode = row.Cells["trackingCode"].Value.ToString();
                form.ShowDialog(this);
            }
            grid();
        }
    }
}
