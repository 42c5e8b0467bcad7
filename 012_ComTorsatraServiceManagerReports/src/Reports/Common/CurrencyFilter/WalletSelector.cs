/*
 * Single selector over a flat map from wallet id to name, holding the wallets that match the given
 * attributes. The constructor selects the session's default wallet type when it is present, and
 * otherwise the first wallet. The setter accepts null or a known id only. Clone copies the
 * selected id into a new BLBaseGUID and shares the wallets dictionary with the original.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    internal class WalletSelector : ISingleSelector, ICloneable
    {
        private BLBaseGUID selectedWalletId;
        /// <summary>
        /// Maps id to display name. It is filled only in the constructor and is shared by clones.
        /// </summary>
        private readonly Dictionary<BLBaseGUID, string> wallets;

        public WalletSelector(WalletAttribute walletAttribute, IServer server)
            : this(new WalletAttributes(walletAttribute), server)
        {
        }

        public WalletSelector(WalletAttributes walletAttributes, IServer server)
        {
            var session = SessionDataCache.Instance[server];
            wallets = session.GetWalletTypes(walletAttributes).ToDictionary(pair => pair.Key, pair => pair.Value.Name);
            var defaultWalletType = session.DefaultWalletType.Guid;
            // If no wallet matches the attributes, wallets.First() throws
            // InvalidOperationException.
            selectedWalletId = wallets.ContainsKey(defaultWalletType)
                                   ? defaultWalletType
                                   : wallets.First().Key;
        }

        private WalletSelector(WalletSelector selector)
        {
            // The selected id gets its own BLBaseGUID instance, while the wallets dictionary is
            // shared by reference.
            selectedWalletId = new BLBaseGUID(selector.selectedWalletId);
            wallets = selector.wallets;
        }

        public IReadOnlyDictionary<BLBaseGUID, string> Wallets
        {
            get { return wallets; }
        }

        public void SelectFirst()
        {
            // An empty set is reported as a TorsatraException rather than left for First to throw.
            if (!wallets.Any())
            {
                throw new TorsatraException("Wallets cant be empty");
            }

            SelectedWalletId = wallets.Keys.First();
        }

        public BLBaseGUID SelectedWalletId
        {
            get { return selectedWalletId; }
            set
            {
                // Null clears the selection. Any other id must be a key of wallets, or a
                // TorsatraException naming the id is thrown and the old selection is kept.
                if (value == null || wallets.ContainsKey(value))
                {
                    selectedWalletId = value;
                }
                else
                {
                    throw new TorsatraException(string.Format("Unknown walletId: {0}", value));
                }
            }
        }

        IDictionary ISingleSelector.Dictionary
        {
            // Interface callers get a copy, so changes they make do not reach the internal map.
            get { return new Dictionary<BLBaseGUID, string>(wallets); }
        }

        object IBaseSingleSelector.SelectedId
        {
            get { return SelectedWalletId; }
            // The cast lets null through but throws InvalidCastException for any non-BLBaseGUID
            // value.
            set { SelectedWalletId = (BLBaseGUID)value; }
        }

        public override string ToString()
        {
            // Shows the selected wallet's name. The Dictionary indexer throws if the selection is
            // null.
            return wallets[selectedWalletId];
        }

        public object Clone()
        {
            return new WalletSelector(this);
        }
    }
}
