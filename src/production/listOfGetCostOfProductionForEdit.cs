using System.Windows.Forms;
using accounting.treasury;

namespace accounting.production
{
    /// <summary>Priced productions; a double-click prices one again from its inputs' cost as it now
    /// is (Yes) or undoes its pricing (No): its product enters again at its value when made.</summary>
    public class listOfGetCostOfProductionForEdit : listOfProductionForCostOf
    {
        public listOfGetCostOfProductionForEdit() : base("ویرایش/برگشت قیمت گذاری تولید", "2")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            string trackingCode = row.Cells["trackingCode"].Value.ToString();
            DialogResult answer = MessageBox.Show(this, ".قیمت گذاری تولید شماره " + row.Cells["productionCode"].Value + " دوباره انجام شود؟ با «خیر» قیمت گذاری آن برگشت داده می شود", "پیام برنامه", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
                price(trackingCode);
            else if (answer == DialogResult.No)
            {
                treasuryData.run("update production set status='1',pricedTotalCostOf=0 where storeCode=@storeCode and trackingCode=@p0", trackingCode);
                productionCommodity.post(trackingCode, "totalCostOf");
                MessageBox.Show(this, ".برگشت از قیمت گذاری تولید انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            grid();
        }
    }
}
