/*
 * Three TDecimal values: the rake, a per-pot amount and a maximum; TRakeStructure.rakes holds
 * these.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRakeSettings: TBaseTransportObject
    {
        public TDecimal maxRake;
        public TDecimal perPot;
        public TDecimal rake;
    }
}
