/*
 * Immutable settings for the ticket-to-all rule: the selected tournament's id, whether stacks are
 * moved, and whether the KO bounty is paid.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TicketToAllRule
{
    internal class TicketToAllConfig : RuleConfig
    {
        public TicketToAllConfig(
            BLBaseGUID tournamentId,
            bool moveStacks,
            bool payKoBounty)
        {
            TournamentId = tournamentId;
            MoveStacks = moveStacks;
            PayKoBounty = payKoBounty;
        }

        public BLBaseGUID TournamentId { get; }

        public bool MoveStacks { get; }

        public bool PayKoBounty { get; }
    }
}
