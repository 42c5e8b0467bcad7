/*
 * Bundles a tournament id, a prizes distribution rule and its RuleConfig into one immutable
 * argument. All three are set once in the constructor, with no null checks.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes;

internal class CalculateRuleParametersArgs
{
    public CalculateRuleParametersArgs(BLBaseGUID tournamentId, PrizesDistributionRule rule, RuleConfig config)
    {
        TournamentId = tournamentId;
        Rule = rule;
        Config = config;
    }

    public BLBaseGUID TournamentId { get; }
    public PrizesDistributionRule Rule { get; }
    public RuleConfig Config { get; }
}
