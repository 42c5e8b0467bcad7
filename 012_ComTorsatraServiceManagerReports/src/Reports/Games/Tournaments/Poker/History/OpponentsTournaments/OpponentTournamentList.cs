/*
 * Loads opponent-tournament rows by passing the loader ParentQueryId, ParentId and the filter
 * itself, in that order. FilterLoad must be an OpponentTournamentFilter, or the cast throws.
 */
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    class OpponentTournamentList : BLViewListBase
    {
        protected override object[] GetLoadParameters()
        {
            OpponentTournamentFilter filter = (OpponentTournamentFilter)FilterLoad;

            return new object[] { filter.ParentQueryId, filter.ParentId, filter };
        }
    }
}
