/*
 * A low and high stake pair, both TDecimal.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TStakes : TBaseTransportObject
    {
        public TDecimal highStake;
        public TDecimal lowStake;
    }
}
