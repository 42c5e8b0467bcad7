/*
 * Holds the distribution rule that goes with a canceled tournament's status.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes
{
    internal class CanceledTournamentStatusDetails
    {
        public CanceledTournamentStatusDetails(PrizesDistributionRule rule)
        {
            Rule = rule;
        }

        public PrizesDistributionRule Rule { get; }
    }
}
