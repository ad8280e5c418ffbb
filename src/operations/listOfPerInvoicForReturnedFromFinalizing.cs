using System.Data;
using System.Windows.Forms;

namespace accounting.operations
{
    /// <summary>
    /// The finalized pro-formas. A double-click takes the finalization back: the sale made from
    /// the pro-forma is deleted with its stock and document, and the pro-forma is open again.
    /// </summary>
    public class listOfPerInvoicForReturnedFromFinalizing : factorList
    {
        public listOfPerInvoicForReturnedFromFinalizing() : base("برگشت از قطعی پیش فاکتور", "preInvoice", "2")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            string from = row.Cells["trackingCode"].Value.ToString();
            if (MessageBox.Show(this, ".آیا پیش فاکتور از حالت قطعی خارج شود؟ فاکتور فروش آن حذف می شود", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            DataTable sales = factorForm.read("select trackingCode from factors where storeCode=@storeCode and type='sale' and beforFactorCode=@p0", from);
            foreach (DataRow sale in sales.Rows)
                if (factorForm.locked(this, sale["trackingCode"].ToString()))
                    return;
            foreach (DataRow sale in sales.Rows)
                factorForm.takeBack(sale["trackingCode"].ToString(), factorForm.lineTables["sale"]);
            factorForm.execute("update factors set status='1' where storeCode=@storeCode and trackingCode=@p0", from);
            MessageBox.Show(this, ".پیش فاکتور با موفقیت از حالت قطعی خارج شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            grid();
        }
    }
}
