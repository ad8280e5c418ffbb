namespace accounting.reports
{
    /// <summary>The card of one service (its code in the filter): its purchases in and its sales
    /// out in date order, with the running count and amount.</summary>
    public class serviceCardexReport : cardexCommodityReport
    {
        public serviceCardexReport() : base("گزارش کاردکس عددی و ریالی خدمات",
            "select history,movement,factorCode,accountSideName,title,counts,fee,amount from (" + lines("serviceBuy", "خرید خدمات", "") + " union all " + lines("serviceSale", "فروش خدمات", "-") + ") x where history<=@toHistory order by sortTimeStream",
            "کد خدمات:")
        {
        }

        private static string lines(string type, string movement, string sign)
        {
            return "select l.history,N'" + movement + "' as movement,l.factorCode,f.accountSideName,l.repository as title," + sign + "l.counts as counts,l.fee," + sign + "l.total as amount,l.sortTimeStream from detileServiceFactor l join factors f on f.storeCode=l.storeCode and f.trackingCode=l.trackingCode where l.storeCode=@storeCode and f.type='" + type + "' and f.status<>'0' and l.commodityCode=@p0";
        }
    }
}
