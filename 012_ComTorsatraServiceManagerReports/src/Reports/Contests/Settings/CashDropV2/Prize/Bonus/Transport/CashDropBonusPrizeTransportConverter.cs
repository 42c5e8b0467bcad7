/*
 * Converts cash-drop bonus prizes between business objects and transport-layer types, in both
 * directions. A flat prize is a max-prize count plus one bonus setting. A by-stakes prize is a
 * list of tabs: each tab has a wallet id and threshold rows, and each row has a count, a bonus
 * setting and a threshold. The Create extensions go from transport to business objects and pass
 * the server down to BonusSettingsTransportConverter for every bonus setting, while the
 * ConvertToTransport methods go the other way. Tab and row conversions are private and are reached
 * only through the prize-level methods.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Bonus.Transport
{
	internal static class CashDropBonusPrizeTransportConverter
	{
		public static CashDropBonusPrize Create(this global::Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusesPrizes transport, IServer server)
		{
			return new CashDropBonusPrize
				   {
						   MaxPrizes = transport.maxPrizes,
						   Prize = BonusSettingsTransportConverter.GetSetting(transport.prize, server)
				   };
        }

		public static CashDropBonusByStakesPrize Create(this global::Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusesDifferByStakesPrizes transport, IServer server)
		{
			var prize = new CashDropBonusByStakesPrize();
			// Select is deferred, so each tab, and through it each row, is converted only when
			// SetTabs enumerates the sequence.
			var tabs = transport.tabs.Select(tab =>tab.Create(server));
			prize.SetTabs(tabs);
			return prize;
		}

		private static CashDropBonusTab Create(this global::Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusTab transport, IServer server)
		{
			var tab = new CashDropBonusTab
					  {
							  WalletId = TLConverterBase.GetBaseGUID(transport.wallet)
					  };
			var rows = transport.rows.Select(row => row.Create(server));
			tab.SetRows(rows);
			return tab;
		}

		private static CashDropBonusTabRow Create(this global::Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusTabRow transport, IServer server)
		{
			return new CashDropBonusTabRow
				   {
						   MaxPrizes = transport.maxPrizes,
						   Prize = BonusSettingsTransportConverter.GetSetting(transport.prize, server),
						   Threshold = TLConverter.GetDecimal(transport.threshold)
				   };
        }

		public static global::Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusesPrizes ConvertToTransport(this CashDropBonusPrize prize, global::Com.Torsatra.ServiceManager.TransportLayer.TGuid prizeType)
		{
			return new global::Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusesPrizes
				   {
						   // The caller supplies the prize type guid, and only this outer object
						   // carries it; tabs and rows get none.
						   prizeTypes = prizeType,
						   maxPrizes = prize.MaxPrizes,
						   prize = prize.Prize.CreateTransport()
				   };
        }

		public static global::Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusesDifferByStakesPrizes ConvertToTransport(this CashDropBonusByStakesPrize prize, global::Com.Torsatra.ServiceManager.TransportLayer.TGuid prizeType)
		{
			return new global::Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusesDifferByStakesPrizes
				   {
						   prizeTypes = prizeType,
						   tabs = prize.Tabs.Select(ConvertToTransport).ToArray()
				   };
		}

		private static global::Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusTab ConvertToTransport(this CashDropBonusTab tab)
		{
			return new global::Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusTab
				   {
						   rows = tab.Rows.Select(ConvertToTransport).ToArray(),
						   wallet = TLConverter.PrepareGuid(tab.WalletId)
				   };
		}

		private static global::Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusTabRow ConvertToTransport(this CashDropBonusTabRow row)
		{
			return new global::Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusTabRow
				   {
						   maxPrizes = row.MaxPrizes,
						   prize = row.Prize?.CreateTransport(),
						   threshold = TLConverter.PrepareDecimal(row.Threshold)
				   };
        }
	}
}
