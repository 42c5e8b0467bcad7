/*
 * Counts SMS messages for one source guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSmsSourceCounter
        : TBaseTransportObject
    {
        public int count;

        public TGuid source;
    }
}
