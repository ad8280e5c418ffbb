namespace accounting.reports
{
    /// <summary>The money moved between cash boxes, bank accounts and funds in the range,
    /// filtered by either side or the description.</summary>
    public class reportTransfers : reportForm
    {
        public reportTransfers() : base("گزارش انتقالی ها",
            "select history,documentCode,fromTitle,toTitle,amount,info from financialTransfer where storeCode=@storeCode and history between @fromHistory and @toHistory and (fromTitle like @like or toTitle like @like or info like @like) order by history,id",
            "جستجو:", true, new[] { "amount" },
            "history", "تاریخ", "documentCode", "شماره سند", "fromTitle", "از", "toTitle", "به", "amount", "مبلغ", "info", "شرح")
        {
        }
    }
}
