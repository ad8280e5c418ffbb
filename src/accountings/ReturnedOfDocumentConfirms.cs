/*
 * Lists the confirmed accounting documents and turns each chosen one back to temporary by clearing
 * confirmStatus on all lines with its documentCode.
 */
namespace accounting.accountings
{
    /// <summary>The confirmed documents; the chosen ones become temporary again.</summary>
    public class ReturnedOfDocumentConfirms : markList
    {
        /// <summary>
        /// With every line cleared, accountingDocument.confirmed returns false, so the document can
        /// be edited or deleted again.
        /// </summary>
        public ReturnedOfDocumentConfirms() : base("برگشت از تایید اسناد حسابداری", "confirmStatus=1", "برگشت از تایید",
            "update detailDocumentAccounting set confirmStatus=0 where storeCode=@storeCode and documentCode=@p1", ".برگشت از تایید اسناد انتخابی با موفقیت انجام شد")
        {
        }
    }
}
