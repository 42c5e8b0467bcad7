/*
 * Activity item adding a name to its identifiable base.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteSystemActivityItem : TIdentifiableTransportObject
    {
        public string name;
    }
}
