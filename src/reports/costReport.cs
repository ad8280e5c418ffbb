using System.Data;
using accounting.accountings;

namespace accounting.reports
{
    /// <summary>
    /// The costs of the range by cost centre: the document lines on the costs heading (their
    /// floating detail is the cost centre, floatStatus "2"), ordered by centre, filtered by the
    /// centre's code or title, each line's debit less its credit. incomingReport is the same
    /// report of the income heading, credit less debit.
    /// </summary>
    public class costReport : reportForm
    {
        private readonly string heading;
        private readonly int sign;

        public costReport() : this("گزارش جامع مرکز هزینه", accountingDocument.costs, 1)
        {
        }

        protected costReport(string text, string heading, int sign)
            : base(text, "select detailCode,detailTitle,history,documentCode,documentInfo,info,@p1*(debtor-creditor) as amount from detailDocumentAccounting where storeCode=@storeCode and headingCode=@p0 and history between @fromHistory and @toHistory and (detailCode like @like or detailTitle like @like) order by detailCode,history,documentCode,id",
                "مرکز:", true, new[] { "amount" },
                "detailCode", "کد مرکز", "detailTitle", "مرکز", "history", "تاریخ", "documentCode", "شماره سند", "documentInfo", "شرح سند", "info", "شرح", "amount", "مبلغ")
        {
            this.heading = heading;
            this.sign = sign;
        }

        protected override DataTable rows()
        {
            return table(query, heading, sign);
        }
    }
}
