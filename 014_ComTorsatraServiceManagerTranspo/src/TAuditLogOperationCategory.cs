/*
 * Holds integer codes for the operation categories an audit log entry can fall under, such as
 * cashier, clan, promotions or tournaments.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAuditLogOperationCategory: TBaseTransportObject
    {
        public int ADMIN;
        public int ADMIN_ROLE;
        public int CASHIER;
        public int CLAN;
        public int COMP_POINTS;
        public int GAME_MACHINE;
        public int PLAYER;
        public int PROMOTIONS;
        public int TABLES;
        public int TOURNAMENTS;
    }
}
