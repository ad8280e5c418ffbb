/*
 * Builds one query for both receipts and payments; the flag chooses which tables it reads. Each
 * header row shows its cash and POS amounts, with its cheques and bank transfers summed by
 * subquery on the same storeCode and trackingCode.
 */
namespace accounting.reports
{
    /// <summary>The receipts in the range, filtered by party or description: each with its cash,
    /// POS, cheques and bank transfers. paymentReport is the same report of the payments.</summary>
    public class receivedReport : reportForm
    {
        /// <summary>
        /// These are the columns totalled under the grid; headers pairs each query column with its
        /// grid header.
        /// </summary>
        public static readonly string[] sums = { "cashAmount", "posAmount", "checks", "transfers", "amount" };
        public static readonly string[] headers = { "history", "تاریخ", "documentCode", "شماره سند", "accountSide", "کد طرف حساب", "fullName", "طرف حساب", "cashAmount", "نقد", "posAmount", "کارتخوان",
            "checks", "چک", "transfers", "حواله", "amount", "جمع", "info", "شرح" };

        /// <summary>The receipts' (payments') query.</summary>
        public static string query(bool peyment)
        {
            // For example, true reads peymentFromAccountSide and peymentCheckFromAccountSide,
            // while false reads receivedFromAccountSide and receivedCheckFromAccountSide. The
            // transfer tables don't follow this prefix, so they get their own choice below.
            string prefix = peyment ? "peyment" : "received";
            // coalesce turns a missing sum into 0, so a receipt without cheques or transfers shows
            // 0 rather than null. The left join keeps a receipt whose party row is missing, but it
            // can then match the filter only through h.info.
            return "select h.history,h.documentCode,h.accountSide,a.fullName,h.cashAmount,h.posAmount,(select coalesce(sum(amount),0) from " + prefix + "CheckFromAccountSide c where c.storeCode=h.storeCode and c.trackingCode=h.trackingCode) as checks,(select coalesce(sum(amount),0) from "
                + (peyment ? "peymentBankTransferReceiptFromAccountSide" : "bankTransferReceiptFromAccountSide") + " t where t.storeCode=h.storeCode and t.trackingCode=h.trackingCode) as transfers,h.amount,h.info from " + prefix
                + "FromAccountSide h left join accountSide a on a.id=h.accountSide where h.storeCode=@storeCode and h.history between @fromHistory and @toHistory and (a.fullName like @like or h.info like @like) order by h.history,h.id";
        }

        public receivedReport() : this("گزارش دریافتی ها", false)
        {
        }

        /// <summary>
        /// This constructor is protected, so only this class and subclasses such as paymentReport
        /// can choose the title and the table set.
        /// </summary>
        protected receivedReport(string text, bool peyment) : base(text, query(peyment), "طرف حساب:", true, sums, headers)
        {
        }
    }
}
