/*
 * Holds integer codes for ban results, from CREATED to TABLE_IS_CLOSED and TOURNAMENT_IS_FINISHED.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBanErrors: TBaseTransportObject
    {
        public int CREATED;
        public int PLAYER_TOOK_PLACE;
        public int TABLE_IS_CLOSED;
        public int TOURNAMENT_IS_FINISHED;
    }
}
