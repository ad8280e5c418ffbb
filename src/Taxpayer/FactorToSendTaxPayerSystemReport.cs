/*
 * Lists the store's taxpayer-system submissions, filtered by date range and by buyer or reference
 * number, and lets the chosen rows be asked again for their status. mark handles one chosen row
 * and writes any status it gets back into taxpayerSubmission.
 */
using System.Windows.Forms;
using accounting.accountings;

namespace accounting.Taxpayer
{
    /// <summary>
    /// Every submission to the taxpayer system with its reference number and the status kept;
    /// the button asks the system again for the status of the chosen submissions.
    /// </summary>
    public class FactorToSendTaxPayerSystemReport : markList
    {
        public FactorToSendTaxPayerSystemReport() : base("گزارش جامع ارسال فاکتور ها به سامانه مودیان",
            "select referenceNumber,factorCode,history,accountSideName,case type when 1 then N'اصلی' when 2 then N'اصلاحی' else N'ابطالی' end as kind,reference,payable,status,historyEntry from taxpayerSubmission where storeCode=@storeCode and history between @fromHistory and @toHistory and (accountSideName like @like or referenceNumber like @like) order by factorCode,id",
            "خریدار یا مرجع:", true, "استعلام وضعیت", null, ".وضعیت {0} ارسال از سامانه مودیان استعلام شد", null,
            "referenceNumber", "شماره مرجع", "factorCode", "شماره فاکتور", "history", "تاریخ فاکتور", "accountSideName", "خریدار", "kind", "نوع", "reference", "مرجع اصلاح یا ابطال",
            "payable", "مبلغ با مالیات و عوارض", "status", "وضعیت", "historyEntry", "تاریخ ارسال")
        {
            sumColumns = new[] { "payable" };
        }

        protected override bool mark(DataGridViewRow row)
        {
            // A null status means no answer was received; the stored row is then left as it is and
            // false is returned.
            string status = taxpayerSystem.status(this, row.Cells["referenceNumber"].Value.ToString());
            // The update is keyed by storeCode and referenceNumber, so it changes every stored row
            // with that reference number in the store.
            if (status != null)
                table("update taxpayerSubmission set status=@p0 where storeCode=@storeCode and referenceNumber=@p1", status, row.Cells["referenceNumber"].Value.ToString());
            return status != null;
        }
    }
}
