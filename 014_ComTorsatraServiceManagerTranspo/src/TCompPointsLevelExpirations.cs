/*
 * Expiration rule given as a period id, a number of periods and a type id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsLevelExpirations : TBaseTransportObject
    {
        public TGuid period;
        public int periodsNumber;
        public TGuid type;
    }
}
