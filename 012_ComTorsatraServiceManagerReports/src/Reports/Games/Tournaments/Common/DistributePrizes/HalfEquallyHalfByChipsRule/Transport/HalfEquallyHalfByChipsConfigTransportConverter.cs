/*
 * An extension method that turns the rule's config into its transport object by copying PayOverlay
 * into payOverlay. No other transport field is set, so the flag is all that goes over the wire.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.HalfEquallyHalfByChipsRule;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.HalfEquallyHalfByChipsRule.Transport
{
    static class HalfEquallyHalfByChipsConfigTransportConverter
    {
        public static THalfEquallyHalfByChipsConfig CreateTransport(this HalfEquallyHalfByChipsConfig config)
        {
            return new THalfEquallyHalfByChipsConfig()
            {
                payOverlay = config.PayOverlay
            };
        }
    }
}
