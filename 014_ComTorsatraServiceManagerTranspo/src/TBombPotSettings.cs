/*
 * Sets bomb pot bounds: minimum and maximum ante, a maximum period and a minimum hand count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBombPotSettings : TBaseTransportObject
    {
        public int maxAnte;
        public int maxPeriod;
        public int minAnte;
        public int minHands;
    }
}
