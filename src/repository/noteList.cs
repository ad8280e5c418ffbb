using System.Windows.Forms;

namespace accounting.repository
{
    /// <summary>
    /// The warehouse notes of one type and status (repositoryNote) in a date range, filtered by
    /// warehouse or description. As a picker (ShowDialog) a double-click leaves the note's
    /// trackingCode in picked; else it opens the note to be carried out, edited or deleted.
    /// </summary>
    public class noteList : operations.factorList
    {
        public noteList(string text, string type, string status) : base(text, type, status,
            "select n.trackingCode,n.noteCode,n.history,r.title,n.info,sum(n.counts) counts from repositoryNote n join repository r on r.storeCode=n.storeCode and r.code=n.repositoryCode where n.storeCode=@storeCode and n.type=@p0 and n.status=@p1 and n.history between @fromHistory and @toHistory and (r.title like @like or n.info like @like) group by n.trackingCode,n.noteCode,n.history,r.title,n.info order by n.noteCode",
            "انبار یا شرح:", new[] { "counts" },
            "noteCode", "شماره", "history", "تاریخ", "title", "انبار", "info", "شرح", "counts", "تعداد")
        {
        }

        protected override void pick(DataGridViewRow row)
        {
            if (Modal)
            {
                base.pick(row);
                return;
            }
            using (repositoryNote note = new repositoryNote(type) { trackingCode = row.Cells["trackingCode"].Value.ToString() })
                note.ShowDialog(this);
            grid();
        }
    }
}
