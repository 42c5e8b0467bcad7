/*
 * Base transport type adding a string synId; affiliate parameters derive from it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSynIdTransportObject : TBaseTransportObject
    {
        public string synId;
    }
}
