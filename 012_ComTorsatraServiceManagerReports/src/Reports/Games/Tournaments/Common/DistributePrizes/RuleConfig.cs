/*
 * Common base type for the settings of a distribution rule.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes
{
    internal abstract class RuleConfig
    {
        protected RuleConfig()
        {
        }
    }
}
