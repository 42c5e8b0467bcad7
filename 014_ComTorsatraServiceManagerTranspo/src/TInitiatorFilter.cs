/*
 * Filters by a single id and type; unlike TInitiatorSearchFilter, it takes no arrays.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TInitiatorFilter: TBaseTransportObject
    {
        public TGuid id;
        public TGuid type;
    }
}
