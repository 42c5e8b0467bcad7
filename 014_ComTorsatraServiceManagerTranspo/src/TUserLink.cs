/*
 * Refers to a user by login, user id and user type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TUserLink: TBaseTransportObject
    {
        public string login;
        public TGuid userId;
        public TGuid userType;
    }
}
