/*
 * Wraps a grouped multi-select list of pocket wallets so that callers can read and set the
 * selection as lists of wallet IDs. SetPocketWallets must run first: it builds the items from
 * caption-keyed groups and selects all of them. The other methods then map between those items'
 * PocketWallet keys and their Wallet IDs.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View
{
    internal class CurrencyMultiSelectViewModel : GroupedMultiSelectViewModel<PocketWallet>
    {
        public void Select(IReadOnlyList<BLBaseGUID> wallets)
        {
            // Keeps each item whose wallet is in the list, in AllItems order. IDs with no matching
            // item are ignored, and every pocket that shares a listed wallet is selected with it.
            SelectedKeys = AllItems
                .Where(item => wallets.Contains(item.Key.Wallet))
                .Select(item => item.Key)
                .ToList();
        }

        public void SetSelectedWalletsEmptyWhenAllSelected(IReadOnlyList<BLBaseGUID> wallets)
        {
            // An empty list is read as "everything selected", not as "nothing selected".
            if (wallets.Any())
                Select(wallets);
            else
                SelectAll();
        }

        public IReadOnlyList<BLBaseGUID> GetSelectedWalletsEmptyWhenAllSelected()
        {
            return SelectedKeysEmptyWhenAllSelected
                .Select(pocketWallet => pocketWallet.Wallet)
                .ToList();
        }

        public IReadOnlyList<BLBaseGUID> GetSelectedWalletIds()
        {
            return SelectedKeys
                .Select(pocketWallet => pocketWallet.Wallet)
                .ToList();
        }

        public IReadOnlyList<BLBaseGUID> GetAllWalletIds()
        {
            return AllItems.Select(item => item.Key.Wallet).ToList();
        }

        public void SetPocketWallets(IReadOnlyDictionary<string, IReadOnlyList<PocketWallet>> pocketWallets)
        {
            Init(
                pocketWallets,
                (pocket, groupTreeItem) => new TreeMultiItemViewModel<PocketWallet>(groupTreeItem, pocket, pocket.Caption)
            );

            SelectAll();
        }
    }
}
