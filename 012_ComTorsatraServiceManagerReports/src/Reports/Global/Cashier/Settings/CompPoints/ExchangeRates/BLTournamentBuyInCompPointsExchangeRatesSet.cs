/*
 * A rate set for tournament buy-in exchanges that keeps exactly one rate item, created through the
 * base class's CreateRate when none is supplied.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
	class BLTournamentBuyInCompPointsExchangeRatesSet : BLBaseCompPointsExchangeRatesSet
	{
		private readonly BLCompPointsExchangeRateItem rate;

		public BLTournamentBuyInCompPointsExchangeRatesSet(BLBaseGUID walletId, BLSessionData sessionData) : base(walletId, sessionData)
		{
			rate = CreateRate();
		}

		public BLTournamentBuyInCompPointsExchangeRatesSet(TCompPointsExchangeRatesSet transport, BLBaseGUID walletId, BLSessionData sessionData) : base(transport, walletId, sessionData)
		{
			// Only the first transport rate is kept and any further ones are dropped; a null or
			// empty list falls back to CreateRate.
			rate = !CollectionUtils.IsEmpty(transport.rates) ? new BLCompPointsExchangeRateItem(transport.rates.First()) : CreateRate();
		}

		public BLCompPointsExchangeRateItem Rate => rate;

		public override TCompPointsExchangeRatesSet CreateTransport()
		{
			TCompPointsExchangeRatesSet transport = base.CreateTransport();
			// Always sends a one-element rates array, replacing what the base transport held.
			transport.rates = new[] { rate.CreateTransport() };
			return transport;
		}
	}
}
