using System;
using System.Windows.Forms;
using accounting.accountings;

namespace accounting.reports
{
    /// <summary>
    /// The documents with their lines, filtered by number and date range. Under the edit caption
    /// that Form1 sets it is the picker for editing: a double-click opens the document in
    /// accountingDocumentRegistration.
    /// </summary>
    public class ReportDocuments : reportForm
    {
        public ReportDocuments() : base("گزارش اسناد حسابداری",
            "select d.documentCode,d.history,d.documentInfo,d.headingCode,c.title,d.detailTitle,d.info,d.debtor,d.creditor,d.confirmStatus from detailDocumentAccounting d left join codingAccounting c on c.code=d.headingCode where d.storeCode=@storeCode and d.history between @fromHistory and @toHistory and (@filter='' or cast(d.documentCode as nvarchar(20))=@filter) order by d.documentCode,d.id",
            "شماره سند:", true, new[] { "debtor", "creditor" },
            "documentCode", "شماره سند", "history", "تاریخ", "documentInfo", "شرح سند", "headingCode", "کد سرفصل", "title", "عنوان سرفصل",
            "detailTitle", "تفصیلی", "info", "شرح", "debtor", "بدهکار", "creditor", "بستانکار", "confirmStatus", "تایید شده")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            if (Text == "انتخاب سند حسابداری  برای ویرایش")
            {
                accountingDocumentRegistration.open(this, Convert.ToInt32(row.Cells["documentCode"].Value));
                grid();
            }
        }
    }
}
