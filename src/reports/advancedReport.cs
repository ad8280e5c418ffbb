/*
 * One grid over five data sets, chosen from a drop-down list. Each choice swaps the query, the
 * column headers and the summed columns together, then reloads the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.reports
{
    /// <summary>
    /// One of the program's data sets, picked in the list (sale lines, purchase lines, receipts,
    /// payments, document lines), over the date range and a free filter: the grid shows its rows
    /// and they print through FastReport.
    /// </summary>
    public class advancedReport : reportForm
    {
        protected Label label4;
        protected ComboBox comboBox1;
        /// <summary>
        /// titles, queries, columns and totals are parallel arrays indexed by the selected item, so
        /// their order must match.
        /// </summary>
        private readonly string[] titles = { "ردیف های فاکتور فروش", "ردیف های فاکتور خرید", "دریافتی ها", "پرداختی ها", "ردیف های اسناد حسابداری" };
        /// <summary>
        /// The received and paid entries differ only in the flag passed to receivedReport.query.
        /// </summary>
        private readonly string[] queries = { lines("detileSaleFactor"), lines("detileBuyFactor"), receivedReport.query(false), receivedReport.query(true),
            "select history,documentCode,headingCode,detailTitle,documentInfo,info,debtor,creditor from detailDocumentAccounting where storeCode=@storeCode and history between @fromHistory and @toHistory and (documentInfo like @like or info like @like or detailTitle like @like) order by history,documentCode,id" };
        private static readonly string[] goods = { "history", "تاریخ", "factorCode", "شماره فاکتور", "accountSideName", "طرف حساب", "commodity", "کالا", "counts", "تعداد", "kind", "واحد", "fee", "فی",
            "discount", "تخفیف", "tax", "مالیات و عوارض", "totalPrice", "مبلغ کل" };
        private readonly string[][] columns = { goods, goods, receivedReport.headers, receivedReport.headers,
            new[] { "history", "تاریخ", "documentCode", "شماره سند", "headingCode", "کد معین", "detailTitle", "تفصیلی", "documentInfo", "شرح سند", "info", "شرح", "debtor", "بدهکار", "creditor", "بستانکار" } };
        /// <summary>
        /// Names the columns to total for each choice; the last one totals debit and credit.
        /// </summary>
        private readonly string[][] totals = { new[] { "totalPrice" }, new[] { "totalPrice" }, receivedReport.sums, receivedReport.sums, new[] { "debtor", "creditor" } };

        /// <summary>The lines of the saved invoices in table, filtered by goods or party.</summary>
        private static string lines(string table)
        {
            // Only invoices with status '1' are included, and tax shows taxPrice and tollPrice
            // added together.
            return "select f.history,f.factorCode,f.accountSideName,d.commodity,d.counts,d.kind,d.fee,d.discount,d.taxPrice+d.tollPrice as tax,d.totalPrice from " + table
                + " d join factors f on f.storeCode=d.storeCode and f.trackingCode=d.trackingCode where d.storeCode=@storeCode and f.status='1' and f.history between @fromHistory and @toHistory and (d.commodity like @like or f.accountSideName like @like) order by f.history,f.factorCode,d.code";
        }

        /// <summary>
        /// The base class gets a null query; choose fills it in before the grid is first used.
        /// </summary>
        public advancedReport() : base("گزارش های پیشرفته", null, "جستجو:", true, new string[0])
        {
            // The combo and its label sit left of button3 and are anchored bottom-right so they
            // follow it on resize.
            comboBox1 = new ComboBox { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Bounds = new Rectangle(button3.Left - 280, button3.Top + 2, 220, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            label4 = new Label { AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(button3.Left - 55, button3.Top + 6), Text = "گزارش:" };
            comboBox1.Items.AddRange(titles);
            // The first item is selected before the handler is attached, so building the form does
            // not reload the grid.
            comboBox1.SelectedIndex = 0;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            Controls.Add(label4);
            Controls.Add(comboBox1);
            choose();
        }

        private void choose()
        {
            // All three settings are switched together from the same index.
            query = queries[comboBox1.SelectedIndex];
            headers = columns[comboBox1.SelectedIndex];
            sumColumns = totals[comboBox1.SelectedIndex];
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            choose();
            // The grid is reloaded right away with the new query and columns.
            grid();
        }
    }
}
