namespace accounting.edit.installment
{
    /// <summary>Instalment plans; a double-click opens one in the plan screen to edit or delete
    /// it (its received parts stay as they are).</summary>
    public class listOfInstallment : editList
    {
        public listOfInstallment() : base("ویرایش اقساط", "",
            "select i.trackingCode,i.id,i.history,a.fullName,i.amount,i.counts,i.info from Installment i left join accountSide a on a.id=i.accountSide where i.storeCode=@storeCode and i.history between @fromHistory and @toHistory and (i.id like @like or a.fullName like @like) order by i.id",
            "شماره یا طرف حساب:", new[] { "amount" }, code => new treasury.installment.InstallmentBooklet { editTrackingCode = code },
            "id", "شماره دفترچه", "history", "سررسید اول", "fullName", "طرف حساب", "amount", "مبلغ", "counts", "تعداد اقساط", "info", "شرح")
        {
        }
    }
}
