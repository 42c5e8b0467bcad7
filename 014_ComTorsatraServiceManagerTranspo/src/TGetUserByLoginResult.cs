/*
 * Result of a login lookup: the per-mask user lists and a totalCount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGetUserByLoginResult : TBaseTransportObject
    {
        public int totalCount;
        public TFoundUsersList[] usersLists;
    }
}
