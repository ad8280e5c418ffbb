namespace accounting.edit.transfer
{
    /// <summary>Saved money transfers between cash boxes, bank accounts and funds; a double-click
    /// opens one in the transfer screen to edit or delete it.</summary>
    public class listOfTransferForEdit : editList
    {
        public listOfTransferForEdit() : base("ویرایش انتقالی ها", "",
            "select trackingCode,documentCode,history,fromTitle,toTitle,amount,info from financialTransfer where storeCode=@storeCode and history between @fromHistory and @toHistory and (documentCode like @like or fromTitle like @like or toTitle like @like) order by id",
            "شماره سند یا صندوق:", new[] { "amount" }, code => new operations.transfer.FinancialTransfer { editTrackingCode = code },
            "documentCode", "شماره سند", "history", "تاریخ", "fromTitle", "از", "toTitle", "به", "amount", "مبلغ", "info", "شرح")
        {
        }
    }
}
