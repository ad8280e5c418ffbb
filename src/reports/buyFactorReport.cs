/*
 * Lists purchase invoices and purchase returns through factorReport. Picking a row opens
 * detileBuyFactorReport modally, with that row's identifying cells copied into it.
 */
using System.Windows.Forms;

namespace accounting.reports
{
    /// <summary>Purchase invoices and purchase returns; a double-click opens the invoice's lines
    /// in detileBuyFactorReport.</summary>
    public class buyFactorReport : factorReport
    {
        public buyFactorReport() : base("گزارش جامع فاکتور خرید و برگشت از خرید", "buy", "buyReturned")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            using (detileBuyFactorReport form = new detileBuyFactorReport())
            {
                // A row whose type is "buy" passes "0" to the detail form; any other type, a
                // purchase return in this report, passes "1".
                form.type = row.Cells["type"].Value.ToString() == "buy" ? "0" : "1";
                form.trackingCode = row.Cells["trackingCode"].Value.ToString();
                form.codeFactor = row.Cells["factorCode"].Value.ToString();
                form.accountSideCode = row.Cells["accountSide"].Value.ToString();
                form.accountSideName = row.Cells["accountSideName"].Value.ToString();
                form.info = row.Cells["info"].Value.ToString();
                form.ShowDialog(this);
            }
        }
    }
}
