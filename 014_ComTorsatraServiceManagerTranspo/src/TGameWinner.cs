/*
 * Pairs a nickname with a TDecimal payouts figure; THistoryHand holds an array of these.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameWinner : TBaseTransportObject
    {
        public string nickname;
        public TDecimal payouts;
    }
}
