/*
 * Shared text fields describing a selected production entry and its commodity, all starting empty.
 */
namespace accounting
{
    class menuProduction
    {
        public static string id="", code = "", name = "", commodityCode = "",commodityName="", counts = "", kind = "",
            counts2="",kind2="", kindCode = "", kindCode2 = "";
    }
}
