/*
 * Selects webmasters by account mask, alias value, statuses, registration date, long ranges of
 * referred players and webmasters, and decimal ranges of player and webmaster revenue.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmastersFilter : TBaseFilter
    {
        public string accountMask;
        public TAliasFilterValue aliasFilterValue;
        public TLongRange referredPlayers;
        public TLongRange referredWebmasters;
        public TDateRange regDate;
        public TDecimalRange revenuePlayers;
        public TDecimalRange revenueWebmasters;
        public TGuid[] webmasterStatuses;
    }
}
