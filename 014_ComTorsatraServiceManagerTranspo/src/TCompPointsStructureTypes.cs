/*
 * Holds codes for earning comp points by bet sum, poker rake or round sum.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsStructureTypes: TBaseTransportObject
    {
        public int betSum;
        public int pokerRake;
        public int roundSum;
    }
}
