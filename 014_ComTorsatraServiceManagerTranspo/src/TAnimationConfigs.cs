/*
 * Bundles three animation configurations, named bombPot, bustedKo and bustedNonKo.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAnimationConfigs : TBaseTransportObject
    {
        public TAnimationConfig bombPot;
        public TAnimationConfig bustedKo;
        public TAnimationConfig bustedNonKo;
    }
}
