/*
 * One page of hand results: hands typed by the base class, an offset and a result count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class THistoryHandsPage : TBaseTransportObject
    {
        public TBaseTransportObject[] hands;
        public long offset;
        public long resultCount;
    }
}
