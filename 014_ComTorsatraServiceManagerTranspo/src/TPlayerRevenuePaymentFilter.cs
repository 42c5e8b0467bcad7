/*
 * Extends the id list filter with a date range, a login and a revenue range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerRevenuePaymentFilter : TIdListFilter
    {
        public TDateRange date;
        public string login;
        public TDecimalRange totalRevenue;
    }
}
