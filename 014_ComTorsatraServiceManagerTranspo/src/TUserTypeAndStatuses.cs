/*
 * Pairs one user type with the statuses accepted for it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TUserTypeAndStatuses : TBaseTransportObject
    {
        public TGuid[] statuses;
        public TGuid type;
    }
}
