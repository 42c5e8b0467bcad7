/*
 * Selects webmaster analysis entries by webmaster account and statuses, players, suspicion ids,
 * alias value and a date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmasterAnalizerFilter : TBaseFilter
    {
        public TAliasFilterValue aliasFilterValue;
        public TDateRange date;
        public TGuid[] players;
        public TGuid[] suspicionsId;
        public string webmasterAccount;
        public TGuid[] webmasterStatuses;
    }
}
