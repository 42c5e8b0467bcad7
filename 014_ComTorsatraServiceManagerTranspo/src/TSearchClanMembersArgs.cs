/*
 * Search input: a clan id and a login mask for its members.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSearchClanMembersArgs : TBaseTransportObject
    {
        public TGuid clanId;
        public string loginMask;
    }
}
