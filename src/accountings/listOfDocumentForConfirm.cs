namespace accounting.accountings
{
    /// <summary>The temporary documents; the chosen ones are confirmed, after which they are no
    /// longer edited or deleted.</summary>
    public class listOfDocumentForConfirm : markList
    {
        public listOfDocumentForConfirm() : base("تایید اسناد حسابداری", "confirmStatus=0", "تایید اسناد انتخابی",
            "update detailDocumentAccounting set confirmStatus=1 where storeCode=@storeCode and documentCode=@p1", ".تایید اسناد انتخابی با موفقیت انجام شد")
        {
        }
    }
}
