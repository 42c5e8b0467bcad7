/*
 * Pairs a decimal prize percent with a decimal probability.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBountyJackpotPrize : TBaseTransportObject
    {
        public TDecimal percent;
        public TDecimal probability;
    }
}
