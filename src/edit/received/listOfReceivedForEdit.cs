using System;
using System.Windows.Forms;

namespace accounting.edit.received
{
    /// <summary>Saved receipts; a double-click opens one in the receipt screen to edit or delete
    /// it. listOfPeymentForEdit is the same list over the payments.</summary>
    public class listOfReceivedForEdit : editList
    {
        public listOfReceivedForEdit() : this("ویرایش دریافتی ها", "receivedFromAccountSide", code => new operations.received.received { editTrackingCode = code })
        {
        }

        /// <param name="table">the header table of the operations</param>
        protected listOfReceivedForEdit(string text, string table, Func<string, Form> open) : base(text, "",
            "select h.trackingCode,h.documentCode,h.history,a.fullName,h.amount,h.info from " + table + " h left join accountSide a on a.id=h.accountSide where h.storeCode=@storeCode and h.history between @fromHistory and @toHistory and (h.documentCode like @like or a.fullName like @like) order by h.id",
            "شماره سند یا طرف حساب:", new[] { "amount" }, open, "documentCode", "شماره سند", "history", "تاریخ", "fullName", "طرف حساب", "amount", "مبلغ", "info", "شرح")
        {
        }
    }
}
