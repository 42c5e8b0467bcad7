/*
 * A rate set that holds any number of rate items, either read from the transport or started empty.
 * It is written back by adding its items to the transport that the base class builds.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
	class BLCompPointsExchangeRatesSet : BLBaseCompPointsExchangeRatesSet
	{
		private readonly List<BLCompPointsExchangeRateItem> rates;

		public BLCompPointsExchangeRatesSet(BLBaseGUID walletId, BLSessionData sessionData) : base(walletId, sessionData)
		{
			rates = new List<BLCompPointsExchangeRateItem>();
		}

		public BLCompPointsExchangeRatesSet(TCompPointsExchangeRatesSet transport, BLBaseGUID walletId, BLSessionData sessionData) :
			base(transport, walletId, sessionData)
		{
			// A null or empty transport list gives an empty item list, so Rates is never null.
			rates = !CollectionUtils.IsEmpty(transport.rates) ?
				transport.rates.Select(rate => new BLCompPointsExchangeRateItem(rate)).ToList() :
				new List<BLCompPointsExchangeRateItem>();
		}

		public ICollection<BLCompPointsExchangeRateItem> Rates
		{
			get => rates.AsReadOnly();
			set
			{
				// Replaces the contents in place; the list object itself stays the same.
				rates.Clear();
				rates.AddRange(value);
			}
		}

		public override TCompPointsExchangeRatesSet CreateTransport()
		{
			TCompPointsExchangeRatesSet transport = base.CreateTransport();
			// Overwrites whatever rates the base transport had with this set's items.
			transport.rates = rates.Select(rate => rate.CreateTransport()).ToArray();
			return transport;
		}
	}
}
