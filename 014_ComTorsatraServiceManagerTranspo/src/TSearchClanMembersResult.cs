/*
 * Found clan members, plus a separate int total count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSearchClanMembersResult : TBaseTransportObject
    {
        public TFoundClanMember[] members;
        public int totalCount;
    }
}
