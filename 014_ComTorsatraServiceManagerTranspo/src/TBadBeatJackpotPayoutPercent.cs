/*
 * Pairs a decimal minimum high stake with a decimal percentage to pay.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBadBeatJackpotPayoutPercent : TBaseTransportObject
    {
        public TDecimal minHighStake;
        public TDecimal percentToPay;
    }
}
