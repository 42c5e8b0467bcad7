/*
 * Found clan member with login, short id and balance.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TFoundClanMember : TIdentifiableTransportObject
    {
        public TMoney balance;
        public string login;
        public int shortId;
    }
}
