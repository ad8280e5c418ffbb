/*
 * Lists the unconfirmed lines of stock counts with their difference from the book stock.
 * Double-clicking a line confirms that line's whole count: each of the count's goods gets a stock
 * movement for its difference, and the summed value goes to one balancing document. Afterwards the
 * count's status is raised so it drops out of the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using accounting.accountings;

namespace accounting.operations.warehouseHandling
{
    /// <summary>
    /// The lines of the stock counts not yet confirmed, with their difference from the book
    /// stock. A double-click confirms the count of that line: each goods' stock becomes the counted
    /// figure as of the count (a movement of the difference at the average cost), and the
    /// difference's value is posted: a shortage Dr discardedCommodity Cr inventory, a surplus the
    /// reverse.
    /// </summary>
    public class ConfirmWarehouseHandling : reports.reportForm
    {
        /// <summary>
        /// Only notes of type handling with status '0' inside the date range are listed. The left
        /// join keeps lines whose repository is not found, leaving their title empty.
        /// </summary>
        public ConfirmWarehouseHandling() : base("تائید شمارش انبار",
            "select n.trackingCode,n.noteCode,n.history,r.title,n.commodityCode,n.commodity,n.counts,n.remaining,n.counts-n.remaining as difference,n.info from stockNotes n left join repository r on r.code=n.repositoryCode and r.storeCode=n.storeCode " +
            "where n.storeCode=@storeCode and n.type='handling' and n.status='0' and n.history between @fromHistory and @toHistory and (n.commodity like @like or r.title like @like) order by n.noteCode,n.id",
            "کالا یا انبار:", true, new string[0],
            "noteCode", "شماره شمارش", "history", "تاریخ", "title", "انبار", "commodityCode", "کد کالا", "commodity", "نام کالا", "counts", "شمارش شده", "remaining", "موجودی دفتری", "difference", "مغایرت", "info", "شرح")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            // history ends up holding the date of the last line read, and that date goes on the
            // document.
            string trackingCode = row.Cells["trackingCode"].Value.ToString(), noteCode = row.Cells["noteCode"].Value.ToString(), history = "";
            if (MessageBox.Show(this, string.Format(".آیا شمارش شماره {0} تایید شود؟ موجودی کالاهای آن برابر تعداد شمارش شده می شود", noteCode), "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            long value = 0;
            // Every line under the clicked row's tracking code is processed, not just the clicked
            // row.
            foreach (DataRow line in table("select * from stockNotes where storeCode=@storeCode and trackingCode=@p0", trackingCode).Rows)
            {
                string repository = line["repositoryCode"].ToString(), code = line["commodityCode"].ToString(), sortTimeStream = line["sortTimeStream"].ToString();
                // For example, counted 8 against a book stock of 10 gives a difference of -2. That
                // is a shortage, which makes value negative and leads to Dr discardedCommodity, Cr
                // inventory.
                double difference = Convert.ToDouble(line["counts"]) - data.checkingCommodityRemaining(store.storeCode, repository, code, sortTimeStream);
                history = line["history"].ToString();
                // Lines with no difference make no movement and add nothing to value. The amount
                // added is the figure returned by move multiplied by the difference, rounded to a
                // whole number.
                if (difference != 0)
                    value += (long)Math.Round(difference * commodityStock.move(repository, Convert.ToInt32(code), difference, data.costOfCommodity("costOf", store.storeCode, repository, code), trackingCode, history, sortTimeStream, "handling"));
            }
            // The sign of the summed value chooses the direction, and both lines carry its
            // absolute value.
            accountingDocument.register(new List<accountingDocument.line> {
                accountingDocument.debit(value < 0 ? accountingDocument.discardedCommodity : accountingDocument.inventory, Math.Abs(value)),
                accountingDocument.credit(value < 0 ? accountingDocument.inventory : accountingDocument.discardedCommodity, Math.Abs(value)) }, history, "مغایرت شمارش انبار شماره " + noteCode, trackingCode);
            // Setting status to '1' takes the count out of this list's query, so the grid refresh
            // below drops it.
            factorForm.execute("update stockNotes set status='1' where storeCode=@storeCode and trackingCode=@p0", trackingCode);
            MessageBox.Show(this, string.Format(".شمارش شماره {0} تایید شد", noteCode), "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            grid();
        }
    }
}
