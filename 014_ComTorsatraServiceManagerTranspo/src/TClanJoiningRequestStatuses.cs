/*
 * Holds codes for approved, declined and pending clan joining requests.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanJoiningRequestStatuses: TBaseTransportObject
    {
        public int APPROVED;
        public int DECLINED;
        public int PENDING;
    }
}
