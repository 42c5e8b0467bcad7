/*
 * Holds codes for the director, manager and member roles within a clan.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanMemberRoles: TBaseTransportObject
    {
        public int DIRECTOR;
        public int MANAGER;
        public int MEMBER;
    }
}
