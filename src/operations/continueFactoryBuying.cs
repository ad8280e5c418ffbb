using System.Windows.Forms;

namespace accounting.operations
{
    /// <summary>Unfinished purchase invoices; a double-click opens one in the purchase screen to
    /// finish it.</summary>
    public class continueFactoryBuying : factorList
    {
        public continueFactoryBuying() : base("ادامه ثبت خرید کالا", "buy", "0")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            using (basicInformation.entryBuyCommadity form = new basicInformation.entryBuyCommadity { trackingCode = row.Cells["trackingCode"].Value.ToString() })
                form.ShowDialog(this);
            grid();
        }
    }
}
