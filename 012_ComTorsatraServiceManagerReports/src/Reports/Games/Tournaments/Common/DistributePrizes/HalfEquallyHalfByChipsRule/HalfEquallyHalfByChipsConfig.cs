/*
 * Immutable settings for the half-equally, half-by-chips rule, holding only the PayOverlay flag
 * passed to the constructor.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.HalfEquallyHalfByChipsRule
{
    internal class HalfEquallyHalfByChipsConfig : RuleConfig
    {
        public HalfEquallyHalfByChipsConfig(
            bool payOverlay)
        {
            PayOverlay = payOverlay;
        }

        public bool PayOverlay { get; }
    }
}
