/*
 * Counts of active, locked and restricted players chosen for a status change.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayersForChangeStatus : TBaseTransportObject
    {
        public int activePlayersCount;
        public int lockedPlayersCount;
        public int restrictedPlayersCount;
    }
}
