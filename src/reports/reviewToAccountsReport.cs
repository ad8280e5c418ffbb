using System.Data;
using System.Windows.Forms;

namespace accounting.reports
{
    /// <summary>
    /// The review of accounts: the general headings with their balances; a double-click goes down
    /// to the subsidiaries of the chosen heading and from a subsidiary to its floating details.
    /// The filter holds the heading reviewed; emptied, the review starts again.
    /// </summary>
    public class reviewToAccountsReport : reportForm
    {
        public reviewToAccountsReport() : base("گزارش مرور حساب ها", null, "کد سرفصل:", true, new[] { "debtor", "creditor" }, reportHeadingsRemaining.balanceHeaders)
        {
        }

        protected override DataTable rows()
        {
            DataTable level = table("select level from codingAccounting where code=@filter");
            if (level.Rows.Count == 0)
                return table(reportHeadingsRemaining.balances("c.level=2"));
            if (level.Rows[0][0].ToString() != "3")
                return table(reportHeadingsRemaining.balances("c.parentCode=@filter"));
            return table("select detailCode as code,detailTitle as title,sum(debtor) as debtor,sum(creditor) as creditor,sum(debtor-creditor) as remaining from detailDocumentAccounting where storeCode=@storeCode and history between @fromHistory and @toHistory and headingCode=@filter group by detailCode,detailTitle order by detailCode");
        }

        protected override void pick(DataGridViewRow row)
        {
            if (dataGridView1.Columns.Contains("level"))
            {
                textBox3.Text = row.Cells["code"].Value.ToString();
                grid();
            }
        }
    }
}
