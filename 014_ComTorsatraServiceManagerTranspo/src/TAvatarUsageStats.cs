/*
 * Usage statistics for one avatar, with separate int counts of how often an administrator, a
 * player or the system set it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAvatarUsageStats : TBaseTransportObject
    {
        public TGuid avatarId;
        public TGuid avatarType;
        public byte[] imageValue;
        public string pack;
        public int setByAdministrator;
        public int setByPlayer;
        public int setBySystem;
    }
}
