/*
 * For one wallet, lists decimal buy-in costs and decimal payout percentages.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBountyJackpotBuyinsSettings : TBaseTransportObject
    {
        public TDecimal[] costs;
        public TDecimal[] payoutPercents;
        public TGuid wallet;
    }
}
