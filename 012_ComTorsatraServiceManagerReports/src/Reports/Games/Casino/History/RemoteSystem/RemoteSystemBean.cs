/*
 * Carries data and callbacks between the edit form and RemoteSystemActionLogic. The logic fills
 * the data and two actions. The form can set UpdateGuiAfterSaving, which is called with the save
 * result.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
    internal class RemoteSystemBean
    {
        public BLRemoteSystemParameters Parameters { get; set; }

        public CheckedComboDictionaryItems<BLBaseGUID> WalletItems { get; set; }

        /// <summary>
        /// Replaced, not mutated, by ChangeWallets. A form holding the old instance must reread
        /// this property.
        /// </summary>
        public ComboDictionaryItems<BLBaseGUID> DefaultWalletItems { get; set; }

        public IDictionary<CurrencyCode, string> Currencies { get; set; }

        public Action ChangeWallets { get; set; }

        public Action Save { get; set; }

        public Action<bool> UpdateGuiAfterSaving { get; set; }
    }
}
