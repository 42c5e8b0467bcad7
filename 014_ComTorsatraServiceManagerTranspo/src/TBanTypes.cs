/*
 * Holds codes for table bans, tournament bans and tournament kicks.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBanTypes: TBaseTransportObject
    {
        public int BAN_IN_TOURNAMENT;
        public int BAN_ON_TABLE;
        public int KICK_FROM_TOURNAMENT;
    }
}
