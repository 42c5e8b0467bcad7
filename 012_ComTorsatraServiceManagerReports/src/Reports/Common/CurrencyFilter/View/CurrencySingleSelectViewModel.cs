/*
 * Wraps a grouped single-select list of pocket wallets, built from caption-keyed groups, and
 * exposes the chosen item's wallet and pocket.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View
{
    internal class CurrencySingleSelectViewModel : GroupedSingleSelectViewModel<PocketWallet>
    {
        /// <summary>
        /// Both properties read SelectedKey, so they always reflect the item that is currently
        /// chosen.
        /// </summary>
        public BLBaseGUID Wallet => SelectedKey.Wallet;
        public PocketType? Pocket => SelectedKey.Pocket;

        public void SetPocketWallets(PocketWalletCategories pocketWalletCategories)
        {
            SetPocketWallets(pocketWalletCategories.Categories);
        }

        public void SetPocketWallets(IReadOnlyDictionary<string, IReadOnlyList<PocketWallet>> pocketWallets)
        {
            Init(
                pocketWallets,
                pocket => new TreeItemViewModel<PocketWallet>(pocket, pocket.Caption)
            );
        }

        public void SelectWallet(BLBaseGUID walletId)
        {
            // First throws InvalidOperationException when no item carries this wallet. When
            // several pockets share the wallet, the earliest one in AllItems wins.
            var walletItem = AllItems.First(item => item.Key.Wallet.Equals(walletId));
            SelectedKey = walletItem.Key;
        }
    }
}
