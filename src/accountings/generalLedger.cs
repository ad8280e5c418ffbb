using System;
using System.Data;
using accounting.reports;

namespace accounting.accountings
{
    /// <summary>The ledger of one heading (a group, general or subsidiary code): its lines in the
    /// range by date with the running balance.</summary>
    public class generalLedger : reportForm
    {
        public generalLedger() : base("گزارش دفتر کل",
            "select d.history,d.documentCode,d.headingCode,s.title,d.detailTitle,d.info,d.debtor,d.creditor from detailDocumentAccounting d join codingAccounting s on s.code=d.headingCode left join codingAccounting g on g.code=s.parentCode where d.storeCode=@storeCode and d.history between @fromHistory and @toHistory and (s.code=@filter or s.parentCode=@filter or g.parentCode=@filter) order by d.history,d.documentCode,d.id",
            "کد سرفصل:", true, new[] { "debtor", "creditor" },
            "history", "تاریخ", "documentCode", "شماره سند", "headingCode", "کد معین", "title", "حساب معین", "detailTitle", "تفصیلی", "info", "شرح", "debtor", "بدهکار", "creditor", "بستانکار", "remaining", "مانده")
        {
        }

        protected override DataTable rows()
        {
            return running(base.rows());
        }

        /// <summary>Adds to the rows (with debtor and creditor) the running balance "remaining".</summary>
        public static DataTable running(DataTable rows)
        {
            rows.Columns.Add("remaining", typeof(long));
            long remaining = 0;
            foreach (DataRow row in rows.Rows)
            {
                remaining += Convert.ToInt64(row["debtor"]) - Convert.ToInt64(row["creditor"]);
                row["remaining"] = remaining;
            }
            return rows;
        }
    }
}
