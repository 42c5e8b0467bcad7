/*
 * Adds pocket-type array, user login/short-id and a filter-type TGuid to the period filter it
 * inherits.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCurrencyExchangeFilter : TWalletsRepPeriodFilter
    {
        public TGuid[] pocketType;
        public TPlayerLogin userLogin;
        public TPlayerShortId userShortId;
        public TGuid walletsFilterType;
    }
}
