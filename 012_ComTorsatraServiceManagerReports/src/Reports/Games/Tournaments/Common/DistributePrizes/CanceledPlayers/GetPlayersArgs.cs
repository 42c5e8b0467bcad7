/*
 * Carries the tournament id, the chosen distribution rule and its settings, which together form
 * the request for the player list of a canceled tournament.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.CanceledPlayers
{
    internal class GetPlayersArgs
    {
        public GetPlayersArgs(BLBaseGUID tournamentId, PrizesDistributionRule rule, RuleConfig config)
        {
            TournamentId = tournamentId;
            Rule = rule;
            Config = config;
        }

        public BLBaseGUID TournamentId { get; }

        public PrizesDistributionRule Rule { get; }

        public RuleConfig Config { get; }
    }
}
