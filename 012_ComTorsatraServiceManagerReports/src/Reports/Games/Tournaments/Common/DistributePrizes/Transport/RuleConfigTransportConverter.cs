/*
 * Picks the transport converter for a rule config by its runtime type. It covers four configs:
 * half-equally-half-by-chips, lowest-prize-rest-by-chips, take-prize-pool-to-house and
 * ticket-to-all. Both the distribute-prizes and the calculate-rule-parameters argument converters
 * call it to fill their config field.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.HalfEquallyHalfByChipsRule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.HalfEquallyHalfByChipsRule.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.LowestPrizeRestByChipsRule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.LowestPrizeRestByChipsRule.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TakePrizePoolToHouse;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TakePrizePoolToHouse.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TicketToAllRule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TicketToAllRule.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.Transport
{
	internal static class RuleConfigTransportConverter
	{
		public static TBasePrizeDistributionRuleConfig CreateTransport(RuleConfig config)
		{
			switch (config)
			{
				case HalfEquallyHalfByChipsConfig c:
					return HalfEquallyHalfByChipsConfigTransportConverter.CreateTransport(c);
				case LowestPrizeRestByChipsConfig c:
					return LowestPrizeRestByChipsConfigTransportConverter.CreateTransport(c);
				case TakePrizePoolToHouseConfig c:
					return TakePrizePoolToHouseConfigTransportConverter.CreateTransport(c);
				case TicketToAllConfig c:
					return TicketToAllConfigTransportConverter.CreateTransport(c);
				// Any other config type falls through to here and yields a null transport config.
				// A null config lands here as well, because a type pattern never matches null.
				default:
					return null;
			}
		}
	}
}
