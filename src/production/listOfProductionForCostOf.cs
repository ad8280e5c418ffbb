using System.Windows.Forms;
using accounting.treasury;

namespace accounting.production
{
    /// <summary>
    /// Finished productions not yet priced; a double-click prices one from its inputs' cost.
    /// checkingBeforProductionCommodity (status "1") first stops it while an earlier movement of
    /// an input is not priced by the cost pricing (GetOfCostOfCommodity_message); then the product's
    /// value is the inputs' priced cost (their cost when made where the movement is not priced) and
    /// its stock movement is made anew at that value.
    /// </summary>
    public class listOfProductionForCostOf : listOfProductionsForEdit
    {
        public listOfProductionForCostOf() : this("قیمت گذاری تولید محصول", "1")
        {
        }

        protected listOfProductionForCostOf(string text, string status) : base(text, "", status)
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            price(row.Cells["trackingCode"].Value.ToString());
            grid();
        }

        protected void price(string trackingCode)
        {
            const string columns = "storeCode,productionCode,trackingCode,sortTimeStream,history,times,commodityProduct,repositoryProduct,repositoryCode,repositoryName,commadityCode,commodityName,counts,kindCode,kind,counts2,kindCode2,kind2,RatioKinds,info,userEntry,historyEntry";
            treasuryData.run("insert into detailProductionRecent (" + columns + ") select " + columns + " from detailProduction where storeCode=@storeCode and trackingCode=@p0", trackingCode);
            int error;
            using (checkingBeforProductionCommodity check = new checkingBeforProductionCommodity { trackingCode = trackingCode, status = "1", editStatus = "1" })
            {
                check.ShowDialog(this);
                error = check.error;
            }
            treasuryData.run("delete from detailProductionRecent where storeCode=@storeCode and trackingCode=@p0", trackingCode);
            if (error != 0)
                return;
            treasuryData.run("update production set status='2',pricedTotalCostOf=(select coalesce(sum(-counts*case when costOF<>0 then costOF else fee end),0) from costOfCommodity where storeCode=@storeCode and trackingCode=@p0 and counts<0) where storeCode=@storeCode and trackingCode=@p0", trackingCode);
            productionCommodity.post(trackingCode, "pricedTotalCostOf");
            MessageBox.Show(this, ".قیمت گذاری تولید انجام شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
