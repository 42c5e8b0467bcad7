/*
 * Wraps the three prize pool usage values of a TTournamentPrizePoolUsages transport as BLBaseGUID
 * ids that are fixed at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using LiveTransport = Com.Torsatra.ServiceManager.TransportLayer.TTournamentPrizePoolUsages;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class TournamentPrizePoolUsageIds
    {
        public TournamentPrizePoolUsageIds(LiveTransport transport)
        {
            // The transport members read here are in lower camel case, unlike the upper snake case
            // fields the other id holders read.
            House = new BLBaseGUID(0, transport.house);
            Self = new BLBaseGUID(0, transport.self);
            TargetTournament = new BLBaseGUID(0, transport.targetTournament);
        }

        public BLBaseGUID House { get; }
        public BLBaseGUID Self { get; }
        public BLBaseGUID TargetTournament { get; }
    }
}
