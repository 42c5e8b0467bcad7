/*
 * Lists user TGuids together with the single user type they share.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TUserIds : TBaseTransportObject
    {
        public TGuid[] userIds;
        public TGuid userType;
    }
}
