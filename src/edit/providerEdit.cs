namespace accounting.edit
{
    /// <summary>The account-party editor limited to suppliers.</summary>
    public class providerEdit : basicInformation.editAccountSides
    {
        public providerEdit() : base("2", "ویرایش تامین کننده")
        {
        }
    }
}
