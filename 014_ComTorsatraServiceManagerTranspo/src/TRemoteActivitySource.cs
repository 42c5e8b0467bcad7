/*
 * Base activity source with category and id; the subclasses add a name or caption.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteActivitySource : TBaseTransportObject
    {
        public TGuid category;
        public TGuid id;
    }
}
