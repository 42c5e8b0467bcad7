using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{

	/// <summary>
	/// Available cashout means
	/// </summary>
	internal class BLAvailableCashoutMeans
	{
		/// <summary>
		/// List of cashout means
		/// </summary>
		private readonly List<BLPlayerCashoutMean> cashoutMeans;

		/// <summary>
		/// Currency exchange rates
		/// </summary>
		private readonly List<BLCurrencyExchangeRate> currencyExchangeRates;

		/// <summary>
		/// Deposits for cashouts
		/// </summary>
		private readonly List<BLDepositForCashout> depositForCashouts;

		/// <summary>
		/// Last withdrawals
		/// </summary>
		private readonly DateTime? lastWithdrawals;
		/// <summary>
		/// Total withdrawals
		/// </summary>
		private readonly List<Money> totalWithdrawals;

		/// <summary>
		/// Last deposits
		/// </summary>
		private readonly DateTime? lastDeposits;
		/// <summary>
		/// Total deposits
		/// </summary>
		private readonly Money totalDeposits;

		/// <summary>
		/// Trusted user
		/// </summary>
		private readonly bool? trustedUser;

		public BLAvailableCashoutMeans(TAvailableCashoutMeans transport, IServer server)
		{
			// When the transport has no means, cashoutMeans stays null rather than empty, unlike
			// the other lists, so callers must check for null.
			if (!CollectionUtils.IsEmpty(transport.cashoutMeans))
			{
				cashoutMeans = new List<BLPlayerCashoutMean>(transport.cashoutMeans.Length);
				foreach (TCashoutMean cashoutMean in transport.cashoutMeans)
				{
					cashoutMeans.Add(new BLPlayerCashoutMean(cashoutMean, server));
				}
			}

			// Exchange rates, deposits and withdrawal totals are always non-null lists, empty when
			// the transport sends none.
			currencyExchangeRates = new List<BLCurrencyExchangeRate>();
			if (!CollectionUtils.IsEmpty(transport.currencyExchangeRates))
			{
				foreach (TCurrencyExchangeRate exchangeRate in transport.currencyExchangeRates)
				{
					currencyExchangeRates.Add(new BLCurrencyExchangeRate(exchangeRate, server));
				}
			}

			depositForCashouts = new List<BLDepositForCashout>();
			if (!CollectionUtils.IsEmpty(transport.depositForCashouts))
			{
				foreach (TDepositForCashout depositForCashout in transport.depositForCashouts)
				{
					depositForCashouts.Add(new BLDepositForCashout(depositForCashout, server));
				}
			}

			totalWithdrawals = new List<Money>();
			if (!CollectionUtils.IsEmpty(transport.totalWithdrawals))
			{
				foreach (var total in transport.totalWithdrawals)
				{
					// Each withdrawal total is converted separately, giving one entry per item the
					// transport sends.
					totalWithdrawals.Add(TLConverter.GetMoney(total, false));
				}
			}
			// A missing date stays null instead of becoming a default DateTime, so "never" can be
			// told apart from a real date.
			if (transport.lastWithdrawalDate.HasValue)
			{
				lastWithdrawals = TLConverterBase.GetDateTime(transport.lastWithdrawalDate);
			}

			
			if (transport.lastDepositDate.HasValue)
			{
				lastDeposits = TLConverterBase.GetDateTime(transport.lastDepositDate);
			}

			// Total deposits is converted with no null check, unlike the dates.
			totalDeposits = TLConverter.GetMoney(transport.totalDeposits, false);
			trustedUser = transport.trustedUser;
		}

		#region Properties
		/// <summary>
		/// List of cashout means
		/// </summary>
		public List<BLPlayerCashoutMean> CashoutMeans
		{
			get
			{
				return cashoutMeans;
			}
		}

		/// <summary>
		/// Currency exchange rates
		/// </summary>
		public List<BLCurrencyExchangeRate> CurrencyExchangeRates
		{
			get
			{
				return currencyExchangeRates;
			}
		}

		/// <summary>
		/// Deposits for cashouts
		/// </summary>
		public List<BLDepositForCashout> DepositForCashouts
		{
			get
			{
				return depositForCashouts;
			}
		}

		/// <summary>
		/// Gets the last withdrawals
		/// </summary>
		public DateTime? LastWithdrawals
		{
			get
			{
				return lastWithdrawals;
			}
		}

		/// <summary>
		/// Total withdrawals
		/// </summary>
		public List<Money> TotalWithdrawals
		{
			get
			{
				return totalWithdrawals;
			}
		}

		/// <summary>
		/// Gets the last deposits
		/// </summary>
		public DateTime? LastDeposits
		{
			get
			{
				return lastDeposits;
			}
		}

		/// <summary>
		/// Total deposits
		/// </summary>
		public Money TotalDeposits
		{
			get
			{
				return totalDeposits;
			}
		}

		/// <summary>
		/// Gets the trusted user
		/// </summary>
		public bool? TrustedUser
		{
			get
			{
				return trustedUser;
			}
		}

		#endregion
	}
}
