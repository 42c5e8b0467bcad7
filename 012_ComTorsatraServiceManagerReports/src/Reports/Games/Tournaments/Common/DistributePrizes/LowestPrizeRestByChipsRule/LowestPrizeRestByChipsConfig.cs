/*
 * Immutable settings for the lowest-prize, rest-by-chips rule, carrying only the PayOverlay flag
 * given to its constructor.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.LowestPrizeRestByChipsRule
{
    internal class LowestPrizeRestByChipsConfig : RuleConfig
    {
        public LowestPrizeRestByChipsConfig(
            bool payOverlay)
        {
            PayOverlay = payOverlay;
        }

        public bool PayOverlay { get; }
    }
}
