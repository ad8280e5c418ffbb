namespace accounting.edit
{
    /// <summary>The account-party editor limited to customers.</summary>
    public class customerEdit : basicInformation.editAccountSides
    {
        public customerEdit() : base("1", "ویرایش مشتری")
        {
        }
    }
}
