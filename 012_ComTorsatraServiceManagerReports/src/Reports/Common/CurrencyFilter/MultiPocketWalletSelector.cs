/*
 * Multi-select filter over pocket wallets grouped into categories, set up by a
 * CurrencySelectorAttribute on the report field. The constructor builds category lists from
 * PocketWalletCategories and passes them to the grouped base selector. After the user picks items,
 * the Get methods turn the selected PocketWallet entries into wallet ids. Create and CopyTo let
 * the base class clone the selector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    internal class MultiPocketWalletSelector : GroupedComboItemsMultiSelector<PocketWallet, string>
    {
        private BLWalletPocket walletPockets;

        /// <summary>
        /// Used only by Create for copies; CopyTo then fills the fields, so a copy skips the
        /// session lookup and category building.
        /// </summary>
        private MultiPocketWalletSelector()
        {
        }

        public MultiPocketWalletSelector(SelectorParameters parameters)
        {
            var sessionData = SessionDataCache.Instance[parameters.Server];
            walletPockets = sessionData.Constants.WalletPocket;

            var currenciesAttribute = parameters.Attribute as CurrencySelectorAttribute;

            // Any other attribute type, or none, stops construction with a TorsatraException.
            if (currenciesAttribute == null)
            {
                throw new TorsatraException("Wrong selector attribute. Use CurrencySelectorAttribute");
            }

            Init(currenciesAttribute.WalletAttributes, parameters.Server);
        }

        private void Init(WalletAttributes walletAttribute, IServer server)
        {
            // Each category key maps to combo items captioned by the pocket wallet's Caption
            // through ToString.
            IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<PocketWallet>>> categories =
                new PocketWalletCategories(walletAttribute, server, true).Categories
                .ToDictionary(pair => pair.Key, pair => GetItems(pair.Value.ToList()));

            Init(categories, true);
        }

        private static IReadOnlyList<ComboDictionaryItem<PocketWallet>> GetItems(IReadOnlyList<PocketWallet> pocketWallets)
        {
            var items = pocketWallets.Select(pocketWallet =>
                new ComboDictionaryItem<PocketWallet>(pocketWallet, pocketWallet.ToString())).ToList();

            return items;
        }

        protected override GroupedComboItemsMultiSelector<PocketWallet, string> Create() => new MultiPocketWalletSelector();

        protected override void CopyTo(GroupedComboItemsMultiSelector<PocketWallet, string> filter)
        {
            base.CopyTo(filter);
            ((MultiPocketWalletSelector)filter).walletPockets = walletPockets;
        }

        /// <summary>
        /// A wallet selected in several pockets appears once, since Distinct runs on the wallet
        /// ids.
        /// </summary>
        public IReadOnlyList<BLBaseGUID> GetWallets()
        {
            var result = GetSelectedIds().Select(pocketWallet => pocketWallet.Wallet).Distinct().ToList();
            return result;
        }

        public IReadOnlyList<BLBaseGUID> GetCashWallets()
        {
            return GetPocketWallets(PocketType.Cash);
        }

        public IReadOnlyList<BLBaseGUID> GetTmWallets()
        {
            return GetPocketWallets(PocketType.Tm);
        }

        /// <summary>
        /// Keeps only entries of the given pocket type, so entries with a null pocket are never
        /// returned; no de-duplication is applied.
        /// </summary>
        private IReadOnlyList<BLBaseGUID> GetPocketWallets(PocketType poket)
        {
            var result = GetSelectedIds().Where(wallet => wallet.Pocket == poket).Select(wallet => wallet.Wallet).ToList();
            return result;
        }
    }
}
