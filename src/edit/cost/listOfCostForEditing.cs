using System;
using System.Windows.Forms;

namespace accounting.edit.cost
{
    /// <summary>Saved expenses; a double-click opens one in the expense screen to edit or delete
    /// it. listOfIncomingForEditing is the same list over the income.</summary>
    public class listOfCostForEditing : editList
    {
        public listOfCostForEditing() : this("ویرایش هزینه", "cost", code => new operations.cost.costEntry { editTrackingCode = code })
        {
        }

        /// <param name="type">costs.type</param>
        protected listOfCostForEditing(string text, string type, Func<string, Form> open) : base(text, type,
            "select trackingCode,documentCode,history,costTitle,payTitle,amount,info from costs where storeCode=@storeCode and type=@p0 and history between @fromHistory and @toHistory and (documentCode like @like or costTitle like @like) order by id",
            "شماره سند یا مرکز:", new[] { "amount" }, open, "documentCode", "شماره سند", "history", "تاریخ", "costTitle", "مرکز", "payTitle", "صندوق یا حساب", "amount", "مبلغ", "info", "شرح")
        {
        }
    }
}
