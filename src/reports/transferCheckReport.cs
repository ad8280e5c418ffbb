namespace accounting.reports
{
    /// <summary>The received cheques moved from one cash box to another in the range (status
    /// step "4"): the box it left is the one its step's document credits.</summary>
    public class transferCheckReport : reportForm
    {
        public transferCheckReport() : base("گزارش چک های انتقالی",
            "select s.history,s.documentCode,s.checkCode,c.dueDate,c.amount,a.fullName,f.detailTitle as fromTitle,s.detailTitle as toTitle,s.info from checkStatusDetailsRecevid s join receivedCheckFromAccountSide c on c.storeCode=s.storeCode and c.checkCode=s.checkCode left join accountSide a on a.id=c.accountSide left join detailDocumentAccounting f on f.storeCode=s.storeCode and f.trackingCode=s.trackingCode and f.creditor>0 where s.storeCode=@storeCode and s.actionType='4' and s.history between @fromHistory and @toHistory and (s.checkCode like @like or a.fullName like @like) order by s.history,s.id",
            "چک/طرف حساب:", true, new[] { "amount" },
            "history", "تاریخ", "documentCode", "شماره سند", "checkCode", "شماره چک", "dueDate", "سررسید", "amount", "مبلغ", "fullName", "طرف حساب", "fromTitle", "از صندوق", "toTitle", "به صندوق", "info", "شرح")
        {
        }
    }
}
