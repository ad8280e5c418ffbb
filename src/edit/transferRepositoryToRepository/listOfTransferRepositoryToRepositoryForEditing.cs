/*
 * Lists saved transfer notes between warehouses for editing, and opens the chosen note in the
 * transfer screen by its tracking code.
 */
namespace accounting.edit.transferRepositoryToRepository
{
    /// <summary>Saved transfer notes between warehouses (stockNotes); a double-click opens one in
    /// the transfer screen to edit or delete it.</summary>
    public class listOfTransferRepositoryToRepositoryForEditing : editList
    {
        /// <summary>
        /// The query joins repository twice, once for the source warehouse and once for the target.
        /// It groups the note rows so each note is one line with its counts summed. The counts
        /// column is named for totals, and the remaining pairs give each column and its header.
        /// </summary>
        public listOfTransferRepositoryToRepositoryForEditing() : base("ویرایش حواله بین انبارها", "transfer",
            "select n.trackingCode,n.noteCode,n.history,r.title,t.title toTitle,n.info,sum(n.counts) counts from stockNotes n join repository r on r.storeCode=n.storeCode and r.code=n.repositoryCode join repository t on t.storeCode=n.storeCode and t.code=n.toRepositoryCode where n.storeCode=@storeCode and n.type=@p0 and n.history between @fromHistory and @toHistory and (n.noteCode like @like or r.title like @like or t.title like @like) group by n.trackingCode,n.noteCode,n.history,r.title,t.title,n.info order by n.noteCode",
            "شماره یا انبار:", new[] { "counts" }, code => new operations.transferBetweenRepository { trackingCode = code },
            "noteCode", "شماره", "history", "تاریخ", "title", "از انبار", "toTitle", "به انبار", "info", "شرح", "counts", "تعداد")
        {
        }
    }
}
