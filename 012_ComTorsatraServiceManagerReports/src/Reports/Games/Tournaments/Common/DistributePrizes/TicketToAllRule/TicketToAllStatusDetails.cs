/*
 * Status details tagged with the TicketToAll rule through the base constructor, with settable
 * TournamentId and TournamentType ids.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TicketToAllRule
{
    internal class TicketToAllStatusDetails : CanceledTournamentStatusDetails
    {
        public TicketToAllStatusDetails()
            : base(PrizesDistributionRule.TicketToAll)
        {
        }

        public BLBaseGUID TournamentId { get; set; }
        public BLBaseGUID TournamentType { get; set; }
    }
}
