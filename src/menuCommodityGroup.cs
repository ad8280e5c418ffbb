/*
 * Shared text fields for a selected commodity group's code, title and status, all starting empty.
 */
namespace accounting
{
    class menuCommodityGroup
    {
        public  static string code="",title="",status="";
    }
}
