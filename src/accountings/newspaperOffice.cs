/*
 * Lists every document line of the store dated in the range, ordered by date, document and entry
 * order. Each line shows its subsidiary heading's title and its parent general heading's title.
 * @like is matched against the heading title, the line description or the document description.
 */
using accounting.reports;

namespace accounting.accountings
{
    /// <summary>The journal: every document line in the range by date, with its general and
    /// subsidiary heading.</summary>
    public class newspaperOffice : reportForm
    {
        /// <summary>
        /// The left join keeps lines whose heading has no parent; for them generalTitle is empty.
        /// </summary>
        public newspaperOffice() : base("گزارش دفتر روزنامه",
            "select d.history,d.documentCode,g.title as generalTitle,s.title,d.detailTitle,d.info,d.debtor,d.creditor from detailDocumentAccounting d join codingAccounting s on s.code=d.headingCode left join codingAccounting g on g.code=s.parentCode where d.storeCode=@storeCode and d.history between @fromHistory and @toHistory and (s.title like @like or d.info like @like or d.documentInfo like @like) order by d.history,d.documentCode,d.id",
            "شرح یا سرفصل:", true, new[] { "debtor", "creditor" },
            "history", "تاریخ", "documentCode", "شماره سند", "generalTitle", "حساب کل", "title", "حساب معین", "detailTitle", "تفصیلی", "info", "شرح", "debtor", "بدهکار", "creditor", "بستانکار")
        {
        }
    }
}
