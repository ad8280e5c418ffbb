using System.Data;

namespace accounting.reports
{
    /// <summary>
    /// The balance of each account party in the date range: the sums of the document lines whose
    /// floating detail is the party (floatStatus "0"), on whatever heading, so that they agree
    /// with the ledger. The cash-box, bank-account and fund balances are the same report over
    /// another floating detail and the one heading that holds its money.
    /// </summary>
    public class reportCustomerRemaining : reportForm
    {
        private readonly string floatStatus, heading;

        public reportCustomerRemaining() : this("گزارش مانده طرف حساب", "0", "", "طرف حساب:")
        {
        }

        /// <param name="heading">the heading summed; "" for all</param>
        protected reportCustomerRemaining(string text, string floatStatus, string heading, string filterCaption)
            : base(text, "select detailCode as code,max(detailTitle) as title,sum(debtor) as debtor,sum(creditor) as creditor,sum(debtor-creditor) as remaining from detailDocumentAccounting where storeCode=@storeCode and floatStatus=@p0 and (@p1='' or headingCode=@p1) and history between @fromHistory and @toHistory and (detailCode like @like or detailTitle like @like) group by detailCode order by detailCode",
                filterCaption, true, new[] { "debtor", "creditor", "remaining" }, reportHeadingsRemaining.balanceHeaders)
        {
            this.floatStatus = floatStatus;
            this.heading = heading;
        }

        protected override DataTable rows()
        {
            return table(query, floatStatus, heading);
        }
    }
}
