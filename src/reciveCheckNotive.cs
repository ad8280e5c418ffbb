using System;

namespace accounting
{
    /// <summary>
    /// Opened after login: the received cheques still to be collected (in a cash box or at the
    /// bank) that fall due within a week from today, the overdue ones included; with
    /// setting.showPastDueChecksReceived 2 ("both") the cashed and settled ones as well.
    /// </summary>
    public class reciveCheckNotive : reports.reportForm
    {
        public reciveCheckNotive() : base("چک های دریافتی سررسید شده", treasury.checkOperation.query(false, setting.showPastDueChecksReceived == 2 ? "'0','1','2','3','4','5','6','7','8','9','10'" : "'0','1','4','6','7','10'", "dueDate"),
            "شماره چک / طرف حساب:", true, new[] { "amount" }, treasury.checkOperation.headers)
        {
        }

        protected override void reportForm_Load(object sender, EventArgs e)
        {
            base.reportForm_Load(sender, e);
            textBox2.Text = historys.toHistory(7);
            grid();
        }
    }
}
