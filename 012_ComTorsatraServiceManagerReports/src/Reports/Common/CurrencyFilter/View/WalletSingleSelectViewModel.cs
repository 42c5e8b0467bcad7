/*
 * Fills a grouped single-select list with wallet entries, one group per dictionary key, each group
 * holding that key's wallet types. The two fill methods differ only in the label: SetWallets uses
 * the wallet type's name, and SetCurrencyCodes asks the format provider for a currency code by the
 * wallet's Guid. Both hand the built items and the tree-item factory to the inherited Init.
 * SelectWallet then marks one loaded item as selected, and SelectedWallet reads back that item's
 * key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View {
	internal class WalletSingleSelectViewModel : GroupedSingleSelectViewModel<GuidItemViewModel>{
		public BLBaseGUID SelectedWallet => SelectedKey.Key;
		
		public void SetWallets(IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> walletTypes) {
			Init(walletTypes.ToDictionary(pair => pair.Key, pair => GetWalletItems(pair.Value)),
				CreateTreeItem);
		}

		public void SetCurrencyCodes(IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> walletTypes,
			ServerFormatProvider formatProvider) {
			// The formatProvider is called once per wallet type, so each item's label comes from
			// the provider's lookup for that wallet's Guid.
			Init(walletTypes.ToDictionary(pair => pair.Key, pair => GetCurrencyCodeItems(pair.Value, formatProvider)),
				CreateTreeItem);
		}

		public void SelectWallet(BLBaseGUID walletId) {
			// First throws InvalidOperationException when no item matches. The walletId must
			// therefore be among the items loaded by an earlier SetWallets or SetCurrencyCodes
			// call.
			var item = AllItems.First(item => item.Key.Key.Equals(walletId));
			SelectedKey = item.Key;
		}

		private static IReadOnlyList<GuidItemViewModel> GetCurrencyCodeItems(IReadOnlyList<BLWalletType> walletTypes,
			ServerFormatProvider formatProvider) {
			return walletTypes
				.Select(walletType => new GuidItemViewModel(walletType.Guid,
					formatProvider.GetWalletCurrencyCode(walletType.Guid), isSelectable: true, isAllItem: true))
				.ToList();
		}

		private static IReadOnlyList<GuidItemViewModel> GetWalletItems(IReadOnlyList<BLWalletType> walletTypes) {
			return walletTypes
				.Select(walletType => new GuidItemViewModel(walletType.Guid, walletType.Name, isSelectable: true,
					isAllItem: true))
				.ToList();
		}

		private static TreeItemViewModel<GuidItemViewModel> CreateTreeItem(GuidItemViewModel item) {
			return new TreeItemViewModel<GuidItemViewModel>(item, item.Value);
		}
	}
}
