/*
 * Holds one comp-points-to-money exchange rate. It pairs an amount of comp points in one wallet
 * with a money amount in another wallet. It is built either empty from two wallet ids or from a
 * transport item, and CreateTransport turns it back into a transport item. The wallet ids are
 * fixed at construction, and only the two amounts change afterwards.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
	class BLCompPointsExchangeRateItem : ITransportable<TCompPointsExchangeRateItem>
	{
		private decimal compPointsValue;
		private decimal moneyValue;

		private readonly BLBaseGUID compPointsWalletId;
		private readonly BLBaseGUID walletId;

		public BLCompPointsExchangeRateItem(BLBaseGUID compPointsWalletId, BLBaseGUID walletId)
		{
			this.compPointsWalletId = compPointsWalletId;
			this.walletId = walletId;
			compPointsValue = 0;
			moneyValue = 0;
		}

		public BLCompPointsExchangeRateItem(TCompPointsExchangeRateItem compPointsExchangeRateItem)
		{
			// The transport item carries each side as money with its own wallet, so both the
			// amount and the wallet are read from it.
			Money compPoints = TLConverter.GetMoney(compPointsExchangeRateItem.compPoints);
			compPointsWalletId = new BLBaseGUID(compPoints.Wallet);
			compPointsValue = compPoints.Value;

			Money money = TLConverter.GetMoney(compPointsExchangeRateItem.moneyValue);
			moneyValue = money.Value;
			walletId = money.Wallet;
		}

		public decimal CompPointsValue
		{
			get => compPointsValue;
			set => compPointsValue = value;
		}

		public Money CompPoints
		{
			get => new Money(compPointsValue, compPointsWalletId);
			// Only the amount is taken from the assigned value; the wallet stays the one set at
			// construction.
			set => compPointsValue = value.Value;
		}

		public decimal MoneyValue
		{
			get => moneyValue;
			set => moneyValue = value;
		}

		public Money Money
		{
			get => new Money(moneyValue, walletId);
			set => moneyValue = value.Value;
		}

		public TCompPointsExchangeRateItem CreateTransport() => new TCompPointsExchangeRateItem
		{
			compPoints = TLConverter.PrepareMoney(new Money(compPointsValue, compPointsWalletId)),
			moneyValue = TLConverter.PrepareMoney(new Money(moneyValue, walletId))
		};
	}
}
