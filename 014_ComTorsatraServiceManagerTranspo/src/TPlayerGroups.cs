/*
 * Group membership data: group ids plus two flags that default to false.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerGroups : TBaseTransportObject
    {
        public bool permanentlyExcludedFromGroups;
        public bool permanentlyIncludedInGroups;
        public TGuid[] playerGroupGuids;
    }
}
