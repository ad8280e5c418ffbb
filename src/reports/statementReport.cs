using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace accounting.reports
{
    /// <summary>
    /// A statement over the date range: the document lines summed by the statement line that their
    /// heading, or failing that its general heading or group, is allocated to
    /// (codingAccounting.profitAndLossLine or financialStatementLine), in the statement's order.
    /// </summary>
    public class statementReport : reportForm
    {
        public static readonly string[] profitAndLossLines = { "فروش و درآمد عملیاتی", "بهای تمام شده", "هزینه های عملیاتی", "سایر درآمدها و هزینه ها" };
        public static readonly string[] financialStatementLines = { "دارایی های جاری", "دارایی های غیرجاری", "بدهی های جاری", "بدهی های غیرجاری", "حقوق صاحبان سرمایه" };

        protected statementReport(string text) : base(text, null, null, true, new string[0], "line", "شرح", "amount", "مبلغ")
        {
            dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>Credits less debits of the lines in the range, per line of column.</summary>
        protected Dictionary<string, long> amounts(string column)
        {
            return table("select line,sum(amount) as amount from (select coalesce(s." + column + ",g." + column + ",t." + column + ") as line,d.creditor-d.debtor as amount from detailDocumentAccounting d join codingAccounting s on s.code=d.headingCode left join codingAccounting g on g.code=s.parentCode left join codingAccounting t on t.code=g.parentCode where d.storeCode=@storeCode and d.history between @fromHistory and @toHistory) x where line is not null group by line")
                .Rows.Cast<DataRow>().ToDictionary(row => row["line"].ToString(), row => Convert.ToInt64(row["amount"]));
        }

        /// <summary>Adds the lines with their amounts times sign, then a total row when total is
        /// given; returns the total.</summary>
        protected static long add(DataTable rows, IEnumerable<string> lines, Dictionary<string, long> amounts, int sign, string total)
        {
            long sum = 0;
            foreach (string line in lines)
            {
                long amount;
                amounts.TryGetValue(line, out amount);
                rows.Rows.Add(line, sign * amount);
                sum += sign * amount;
            }
            if (total != null)
                rows.Rows.Add(total, sum);
            return sum;
        }

        protected static DataTable statement()
        {
            DataTable rows = new DataTable();
            rows.Columns.Add("line");
            rows.Columns.Add("amount", typeof(long));
            return rows;
        }
    }
}
