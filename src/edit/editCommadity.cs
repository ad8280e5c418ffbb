namespace accounting.edit
{
    /// <summary>Picks goods and edits them in the goods definition's fields.</summary>
    public class editCommadity : basicInformation.declareCommodity
    {
        public editCommadity() : base("ویرایش کالا")
        {
        }
    }
}
