namespace accounting.edit
{
    /// <summary>The account-party editor limited to employees.</summary>
    public class employeeEdit : basicInformation.editAccountSides
    {
        public employeeEdit() : base("3", "ویرایش کارمند")
        {
        }
    }
}
