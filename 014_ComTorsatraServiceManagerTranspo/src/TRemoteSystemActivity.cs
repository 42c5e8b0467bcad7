/*
 * A remote system's activities, split into game and non-game item arrays.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteSystemActivity : TBaseTransportObject
    {
        public TRemoteSystemActivityItem[] gameActivities;
        public TRemoteSystemActivityItem[] nonGameActivities;
        public TRemoteSystem system;
    }
}
