/*
 * Rate set with an enabled flag, the levels it covers or an all-levels flag, an exchange limit and
 * rate items.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsExchangeRatesSet: TBaseTransportObject
    {
        public bool allPlayerLevel;
        public TCompPointsExchangeLimit compPointsExchangeLimit;
        public bool enabled;
        public TGuid[] levelIds;
        public TCompPointsExchangeRateItem[] rates;
    }
}
