/*
 * Request arguments for looking users up by login, narrowed by face names, type/status pairs and a
 * clan TGuid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGetUserByLoginArgs : TBaseTransportObject
    {
        public string[] faceNames;
        public string[] login;
        public TGuid skipMembersOfClan;
        public TUserTypeAndStatuses[] userTypeAndStatuses;
    }
}
