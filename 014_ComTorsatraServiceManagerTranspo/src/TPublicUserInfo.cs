/*
 * Public view of a user: face, login and type TGuid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPublicUserInfo : TIdentifiableTransportObject
    {
        public string face;
        public string login;
        public TGuid type;
    }
}
