/*
 * Holds the comp points exchange settings for one face, wallet type and exchange type, with a list
 * of rate sets whose concrete class depends on the exchange type. The constructor reads the
 * session constants first, because building each rate set from the transport consults them.
 * ConverToTransport writes the same fields back and serializes every set through its own
 * CreateTransport.
 */
using CSharpFunctionalExtensions;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Money = Com.Torsatra.ServiceManager.Reports.Common.Money;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
	class BLCompPointsExchangeRateSettings : BLBaseLogicTransportable<TCompPointsExchangeRateSettings>
	{
		private readonly string face;
		private readonly BLBaseGUID walletType;
		private readonly BLBaseGUID exchangeType;
		private readonly List<BLBaseCompPointsExchangeRatesSet> rates;

		private readonly BLSessionData sessionData;
		private readonly BLConstants constants;

		protected BLCompPointsExchangeRateSettings(TCompPointsExchangeRateSettings transport, BizLogic.IServer server)
			: base(transport)
		{
			sessionData = SessionDataCache.Instance[server];
			constants = sessionData.Constants;

			face = transport.face;
			walletType = TLConverterBase.GetBaseGUID(transport.walletType);
			exchangeType = TLConverterBase.GetBaseGUID(transport.exchangeType);
			// This runs after exchangeType and constants are assigned, because CreateNewRatesSet
			// compares against them for each transport set.
			rates = transport.rates.Select(CreateNewRatesSet).ToList();
		}

		private BLBaseCompPointsExchangeRatesSet CreateNewRatesSet(TCompPointsExchangeRatesSet rate)
		{
			// Tournament buy-in exchanges get a set with a single rate item; every other exchange
			// type gets a set with a list of items.
			if (exchangeType.Equals(constants.CompPointsExchangeType.TournamentBuyIn))
			{
				return new BLTournamentBuyInCompPointsExchangeRatesSet(rate, walletType, sessionData);
			}

			return new BLCompPointsExchangeRatesSet(rate, walletType, sessionData);
		}

		public BLBaseCompPointsExchangeRatesSet CreateNewRatesSet()
		{
			if (exchangeType.Equals(constants.CompPointsExchangeType.TournamentBuyIn))
			{
				return new BLTournamentBuyInCompPointsExchangeRatesSet(walletType, sessionData);
			}

			return new BLCompPointsExchangeRatesSet(walletType, sessionData);
		}

		public BLBaseGUID WalletType => walletType;

		public BLBaseGUID ExchangeType => exchangeType;

		public ICollection<BLBaseCompPointsExchangeRatesSet> RateSets
		{
			get => rates.AsReadOnly();
			set
			{
				// The check comes before clearing, so a rejected value leaves the current sets
				// unchanged. For example, assigning two sets where neither has AllPlayerLevel
				// throws and keeps the old list.
				if (value.Count(rateSet => rateSet.AllPlayerLevel) == 0)
				{
					throw new General.TorsatraException("CompPointsExchangeRateSettings must contain one or more rateSets with all level");
				}

				rates.Clear();
				rates.AddRange(value);
			}
		}

		public bool IsSingleRate => rates.Count == 1;

		public bool HasOneOrMoreEnabledRates => RateSets.Any(rate => rate.Enabled);

		/// <summary>
		/// True only when there is exactly one all-level set; zero or two such sets both give
		/// false.
		/// </summary>
		public bool ContainsOnlyOneRateSetWithAllLevels => rates.Count(rateSet => rateSet.AllPlayerLevel) == 1;

		protected override TCompPointsExchangeRateSettings ConverToTransport()
		{
			return new TCompPointsExchangeRateSettings
			{
				face = face,
				walletType = TLConverter.PrepareGuid(walletType),
				exchangeType = TLConverter.PrepareGuid(exchangeType),
				rates = rates.Select(rate => rate.CreateTransport()).ToArray()
			};
		}
	}
}
