namespace accounting.edit
{
    /// <summary>Picks a service from the list and edits it in the services definition's fields.</summary>
    public class editServices : basicInformation.declareServices
    {
        public editServices() : base("ویرایش خدمات")
        {
        }
    }
}
