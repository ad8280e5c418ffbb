using System.Data;
using System.Windows.Forms;

namespace accounting.operations
{
    /// <summary>
    /// The invoices of one type and status (factors) in a date range, filtered by party or
    /// number. As a picker (ShowDialog) a double-click leaves the invoice's trackingCode in
    /// picked; the continue, finalizing and un-finalizing lists override pick.
    /// </summary>
    public class factorList : reports.reportForm
    {
        public string picked = "";
        protected readonly string type, status;

        public factorList(string text, string type, string status) : this(text, type, status,
            "select trackingCode,factorCode,numberFactor,history,accountSideName,totalPrice,info from factors where storeCode=@storeCode and type=@p0 and status=@p1 and history between @fromHistory and @toHistory and (accountSideName like @like or numberFactor like @like) order by factorCode",
            "طرف حساب یا شماره:", new[] { "totalPrice" },
            "factorCode", "شماره", "numberFactor", "شماره فاکتور طرف حساب", "history", "تاریخ", "accountSideName", "طرف حساب", "totalPrice", "جمع کل", "info", "شرح")
        {
        }

        /// <summary>A list of other records picked the same way: query has @p0 for type and @p1
        /// for status, and a trackingCode column.</summary>
        protected factorList(string text, string type, string status, string query, string filterCaption, string[] sums, params string[] headers) : base(text, query, filterCaption, true, sums, headers)
        {
            this.type = type;
            this.status = status;
        }

        protected override DataTable rows()
        {
            return table(query, type, status);
        }

        protected override void pick(DataGridViewRow row)
        {
            picked = row.Cells["trackingCode"].Value.ToString();
            Close();
        }
    }
}
