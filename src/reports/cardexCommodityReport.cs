using System;
using System.Data;

namespace accounting.reports
{
    /// <summary>
    /// The stock card of one goods (its code in the filter): every movement in every warehouse in
    /// date order, with the running count and value, which end at the goods' stock and its value.
    /// Movements before the range count in the running figures but are not listed.
    /// </summary>
    public class cardexCommodityReport : reportForm
    {
        public cardexCommodityReport() : this("گزارش کاردکس عددی و ریالی کالا",
            "select m.history,case m.movementType when 'buy' then N'خرید' when 'buyReturned' then N'برگشت از خرید' when 'sale' then N'فروش' when 'saleReturned' then N'برگشت از فروش' when 'transfer' then N'حواله بین انبارها' when 'discarded' then N'ضایعات' when 'handling' then N'انبارگردانی' when 'trustSend' then N'ارسال امانی' when 'trustGet' then N'دریافت امانی' else m.movementType end as movement,f.factorCode,f.accountSideName,r.title,m.counts,m.fee,m.counts*m.fee as amount from costOfCommodity m left join repository r on r.storeCode=m.storeCode and r.code=m.repository left join factors f on f.storeCode=m.storeCode and f.trackingCode=m.trackingCode where m.storeCode=@storeCode and m.Commodity=@p0 and m.history<=@toHistory order by m.sortTimeStream,m.id",
            "کد کالا:")
        {
        }

        /// <param name="query">the movements (history, movement, factorCode, accountSideName,
        /// title, counts, fee, amount) of the item whose code is @p0, in order</param>
        protected cardexCommodityReport(string text, string query, string filterCaption) : base(text, query, filterCaption, true, new[] { "counts", "amount" },
            "history", "تاریخ", "movement", "شرح", "factorCode", "شماره فاکتور", "accountSideName", "طرف حساب", "title", "انبار", "counts", "تعداد", "fee", "فی",
            "amount", "مبلغ", "remaining", "مانده تعداد", "value", "مانده ریالی")
        {
        }

        protected override DataTable rows()
        {
            int code;
            DataTable result = table(query, int.TryParse(textBox3.Text.Trim(), out code) ? code : -1);
            result.Columns.Add("remaining", typeof(double));
            result.Columns.Add("value", typeof(double));
            double count = 0, value = 0;
            foreach (DataRow row in result.Select())
            {
                count += Convert.ToDouble(row["counts"]);
                value += Convert.ToDouble(row["amount"]);
                row["remaining"] = count;
                row["value"] = value;
                if (string.CompareOrdinal(row["history"].ToString(), textBox1.Text.Trim()) < 0)
                    result.Rows.Remove(row);
            }
            return result;
        }
    }
}
