/*
 * A player's comp points level as a guid and name pair.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerLevelInfo : TBaseTransportObject
    {
        public TGuid compPointsLevelGuid;
        public string compPointsLevelName;
    }
}
