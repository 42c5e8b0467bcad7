/*
 * Request arguments that set one status guid on a list of ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TUpdateProductStatusArgs : TIdentifiableTransportObject
    {
        public TGuid[] ids;
        public TGuid status;
    }
}
