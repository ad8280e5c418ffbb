using System.Windows.Forms;

namespace accounting.treasury
{
    /// <summary>
    /// The received cheques that have taken a step; a double-click opens checkStatusRemoved for
    /// the cheque, which takes its last step back. removeOfStatusPayableChecks is the same list
    /// over the paid cheques.
    /// </summary>
    public class removeOfCheckStatus : reports.reportForm
    {
        private readonly string statusView, statusProcedure;

        public removeOfCheckStatus() : this("حذف وضعیت چک های دریافتی", false, "vCheckStatusDetailsRecevid", "checkStatusRemoved")
        {
        }

        protected removeOfCheckStatus(string text, bool paid, string statusView, string statusProcedure)
            : base(text, checkOperation.query(paid, paid ? "'1','2'" : "'1','2','3','4','5','6','7','8','9','10'", "history"), "شماره چک / طرف حساب:", true, new[] { "amount" }, checkOperation.headers)
        {
            this.statusView = statusView;
            this.statusProcedure = statusProcedure;
        }

        protected override void pick(DataGridViewRow row)
        {
            new checkStatusRemoved { checkCode = row.Cells["checkCode"].Value.ToString(), statusView = statusView, statusProcedure = statusProcedure }.ShowDialog(this);
            grid();
        }
    }
}
