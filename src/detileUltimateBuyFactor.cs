using System;
using System.Data;

namespace accounting
{
    /// <summary>
    /// How the cost price of one purchase (type "0") or purchase-return line was built: counts,
    /// fee, discount, carrier cost, tax, toll, the line's cost (costOF), the cost per unit, and
    /// the unit cost that cost pricing gave its stock movement. Opened from detileBuyFactorReport.
    /// </summary>
    public class detileUltimateBuyFactor : reports.reportForm
    {
        public string type, commodityCode, code, history;

        public detileUltimateBuyFactor() : base("جزئیات بهای تمام شده کالا", "", null, false, new string[0], "title", "شرح", "amount", "مبلغ")
        {
            dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        }

        protected override DataTable rows()
        {
            DataRow line = table("select * from " + (type == "0" ? "detileBuyFactor" : "detileBuyFactorReturned") + " where storeCode=@storeCode and code=@p0 and commodityCode=@p1",
                Convert.ToInt32(code), Convert.ToInt32(commodityCode)).Rows[0];
            Text = "جزئیات بهای تمام شده " + line["commodity"] + " - تاریخ " + history;
            DataTable result = new DataTable();
            result.Columns.Add("title");
            result.Columns.Add("amount", typeof(double));
            string[] items = { "counts", "تعداد", "fee", "فی", "total", "جمع", "discount", "تخفیف", "carrierPrice", "هزینه حمل", "taxPrice", "مالیات", "tollPrice", "عوارض", "costOF", "بهای تمام شده" };
            for (int i = 0; i < items.Length; i += 2)
                result.Rows.Add(items[i + 1], line[items[i]] == DBNull.Value ? 0 : Convert.ToDouble(line[items[i]]));
            result.Rows.Add("بهای تمام شده هر واحد", (line["costOF"] == DBNull.Value ? 0 : Convert.ToDouble(line["costOF"])) / Convert.ToDouble(line["counts"]));
            DataTable priced = table("select coalesce(sum(costOF),0) from costOfCommodity where storeCode=@storeCode and trackingCode=@p0 and Commodity=@p1 and sortTimeStream=@p2",
                line["trackingCode"].ToString(), Convert.ToInt32(commodityCode), line["sortTimeStream"].ToString());
            result.Rows.Add("بهای تمام شده هر واحد پس از قیمت گذاری", Convert.ToDouble(priced.Rows[0][0]));
            return result;
        }
    }
}
