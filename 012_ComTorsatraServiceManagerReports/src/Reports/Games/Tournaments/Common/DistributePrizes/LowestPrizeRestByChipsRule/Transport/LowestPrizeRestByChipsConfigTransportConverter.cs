/*
 * An extension method that maps a LowestPrizeRestByChipsConfig to its transport object by copying
 * PayOverlay into payOverlay. Nothing else is filled in.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.LowestPrizeRestByChipsRule;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.LowestPrizeRestByChipsRule.Transport
{
    static class LowestPrizeRestByChipsConfigTransportConverter
    {
        public static TLowestPrizeRestByChipsConfig CreateTransport(this LowestPrizeRestByChipsConfig config)
        {
            return new TLowestPrizeRestByChipsConfig()
            {
                payOverlay = config.PayOverlay
            };
        }
    }
}
