/*
 * Extension methods that copy minimum and maximum buy-in in big blinds, field for field, between
 * the transport type TBuyIn and BuyIn, in both directions.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Transport;

internal static class BuyInTransportConverter {
	public static BuyIn Create(this TBuyIn transport) {
		return new BuyIn(transport.minBb, transport.maxBb);
	}

	public static TBuyIn ConvertToTransport(this BuyIn buyIn) {
		return new TBuyIn { minBb = buyIn.MinBb, maxBb = buyIn.MaxBb };
	}
}
