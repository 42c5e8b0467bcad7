/*
 * Lookup result with a total count and the lists of found users.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGetPlayerByNickNameOrShortIdResult : TBaseTransportObject
    {
        public int totalCount;
        public TFoundUsersList[] usersLists;
    }
}
