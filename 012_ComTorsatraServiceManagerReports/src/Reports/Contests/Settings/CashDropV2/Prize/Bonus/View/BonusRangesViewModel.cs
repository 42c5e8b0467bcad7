/*
 * Edits the bonus threshold ranges of one wallet and currency: each row starts at its threshold,
 * and the last row has no upper end. The editor starts with a single row from 0.01 to infinity.
 * SetData builds rows from a stored tab, and Save turns the rows back into a tab with the same
 * wallet id. HasBonus is recomputed when rows are added or removed. It is also recomputed when the
 * shared bean reports a bonus added or edited, since editing a row's bonus does not change the
 * collection.
 */
using System.Collections.Specialized;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.LinkedRanges;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges.MinInfinity;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Bonus.View
{
	internal class BonusRangesViewModel : MinInfinityLinkedRangesViewModel<BonusRangeItemViewModel>
	{
		private const decimal MIN_RANGE = 0.01M;
        private readonly BonusSettingsBean bean;
		private bool hasBonus;

		public BonusRangesViewModel(BonusSettingsBean bean, BLBaseGUID walletId, string currencyCode)
			: base(MIN_RANGE, 2)
		{
			this.bean = bean;
			bean.BonusSettingAdded += setting => CheckBonus();
			bean.BonusSettingEdited += setting => CheckBonus();
			WalletId = walletId;
			CurrencyCode = currencyCode;
			EditBonusCommand = new DelegateCommand(EditBonus, CanEditBonus);
			AddItems(new[] { new BonusRangeItemViewModel(bean.BonusSettingsData) { Range = new LinkedRange(MIN_RANGE, null) } });
		}

		public BLBaseGUID WalletId { get; }

		public string CurrencyCode { get; }

		public DelegateCommand EditBonusCommand { get; }

		public bool HasBonus
		{
			get => hasBonus;
            set => SetPropertyValue(ref hasBonus, value);
        }

		public void SetData(CashDropBonusTab tab)
		{
			var rows = new System.Collections.Generic.List<BonusRangeItemViewModel>();
			var count = tab.Rows.Count;
			for (var i = 0; i < count; i++)
			{
				// Each range ends one minimum step below the next threshold: thresholds 10, 50 and
				// 100 give 10 to 49.99, 50 to 99.99, and 100 upward.
				var rangeTo = i + 1 < count ? tab.Rows[i + 1].Threshold - MIN_RANGE : (decimal?)null;
				rows.Add(new BonusRangeItemViewModel(tab.Rows[i], rangeTo, bean.BonusSettingsData));
			}
			AddItems(rows);
		}

		public CashDropBonusTab Save()
		{
			var tab = new CashDropBonusTab
					  {
							  WalletId = WalletId
					  };
			tab.SetRows(Items.Select(item => item.Save()));
			return tab;
		}

		protected override BonusRangeItemViewModel CreateItem() => new BonusRangeItemViewModel(bean.BonusSettingsData);

		private void EditBonus()
		{
			// Single relies on CanEditBonus enabling the command only when exactly one row is
			// selected.
			var item = SelectedItems.Single();
			// The row itself is passed to the bean as the bonus container, so the edited setting
			// lands on that row.
			if (item.HasBonus)
			bean.EditBonus(item);
			else
			bean.AddBonus(item);
		}

		private bool CanEditBonus() => SelectedItems.Count == 1;

		protected override void CheckCommands()
		{
			base.CheckCommands();
			// Raising CanExecuteChanged here makes the edit command re-check its single-selection
			// rule whenever the base re-checks its commands.
			EditBonusCommand.RaiseCanExecuteChanged();
		}

		protected override void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			base.OnItemsCollectionChanged(sender, e);
			CheckBonus();
		}

		private void CheckBonus()
		{
			HasBonus = Items.Any(item => item.HasBonus);
        }
	}
}
