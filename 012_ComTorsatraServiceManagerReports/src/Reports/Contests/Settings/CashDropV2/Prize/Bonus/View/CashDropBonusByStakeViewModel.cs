/*
 * Prize editor for bonuses that differ by stake: it holds one range editor per currency wallet,
 * and all of them share the by-stake bonus settings bean. Init must run before SetPrize. SetPrize
 * loads each stored tab into the editor with the same wallet, then reorders the list. Save keeps
 * only tabs where at least one row has a prize.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.WalletComparer;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Bonus.View
{
	internal class CashDropBonusByStakeViewModel : CashDropPrizeViewModel
	{
		private WalletComparer comparer;

		public ObservableCollection<BonusRangesViewModel> RangeByStake { get; private set; }

		public override void Init(ContestSettingBean bean)
		{
			base.Init(bean);
            var walletId=bean.DefaultWalletId;
			SetWalletId(walletId);
			comparer = new WalletComparer(walletId);
			var ranges = bean.CurrencyWalletCodes.Select(code => new BonusRangesViewModel(bean.CashDropPrizeByStakeBonusSettingsBean, code.Key, code.Value));
			RangeByStake = OrderRanges(ranges);
		}

		public override void SetPrize(CashDropPrize prize)
		{
			foreach (var tab in ((CashDropBonusByStakesPrize)prize).Tabs)
			{
				// Single throws if a stored tab's wallet matches no currency wallet, or matches
				// more than one.
				RangeByStake.Single(range => range.WalletId.Equals(tab.WalletId)).SetData(tab);
			}
			RangeByStake = OrderRanges(RangeByStake);
		}

		public override void SetReadOnly()
		{
			base.SetReadOnly();
			foreach (var range in RangeByStake)
			{
				range.IsReadOnly = true;
			}
		}

		public override CashDropPrize Save()
		{
			var prize = new CashDropBonusByStakesPrize();
			var tabs = RangeByStake.Select(range => range.Save()).Where(range => range.Rows.Any(row=>row.Prize!=null));
			prize.SetTabs(tabs);
			return prize;
		}

		private ObservableCollection<BonusRangesViewModel> OrderRanges(IEnumerable<BonusRangesViewModel> ranges)
		{
			// The sort key includes !HasBonus, which is why the order is rebuilt after loading
			// data. The comparer is built around the default wallet taken in Init.
			return new ObservableCollection<BonusRangesViewModel>(ranges.OrderBy(range => new WalletParameters(range.WalletId, range.CurrencyCode, !range.HasBonus), comparer));
		}
	}
}
