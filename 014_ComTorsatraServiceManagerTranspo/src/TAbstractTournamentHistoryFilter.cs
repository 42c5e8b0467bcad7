/*
 * Adds status, tag and tournament guid lists to the inherited tournament search criteria.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractTournamentHistoryFilter
        : TAbstractTournamentFilter
    {
        public TGuid[] statuses;
        public string[] tags;
        public TGuid[] tournamentGuids;
    }
}
