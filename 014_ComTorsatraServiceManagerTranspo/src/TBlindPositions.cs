/*
 * Holds codes for the two blind position options, BUTTON and SMALL_BIG.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBlindPositions: TBaseTransportObject
    {
        public int BUTTON;
        public int SMALL_BIG;
    }
}
