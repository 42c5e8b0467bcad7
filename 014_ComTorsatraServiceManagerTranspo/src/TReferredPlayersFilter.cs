/*
 * Selects referred players by promo code, referring players, referred player account mask and
 * statuses, and promotion statuses.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TReferredPlayersFilter : TBaseFilter
    {
        public string promoCodeName;
        public TGuid[] promotionsStatuses;
        public string referredPlayerAccountMask;
        public TGuid[] referredPlayerStatuses;
        public TGuid[] referringPlayersGuidList;
    }
}
