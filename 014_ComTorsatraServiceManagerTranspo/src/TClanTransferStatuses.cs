/*
 * Holds codes for approved, declined and pending clan transfers.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanTransferStatuses: TBaseTransportObject
    {
        public int APPROVED;
        public int DECLINED;
        public int PENDING;
    }
}
