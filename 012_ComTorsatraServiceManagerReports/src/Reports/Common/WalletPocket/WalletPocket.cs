/*
 * Builds the list of wallet and pocket pairs shown in the UI. WalletPockets crosses each general
 * wallet type from the server's session data with every pocket type given at construction.
 * WalletPocketItem wraps one pair, using the wallet short name and pocket name as display text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.WalletPocket
{
    /// <summary>
    /// Pocket for wallet
    /// </summary>
    internal class WalletPocket
    {
        public BLBaseGUID WalletId { get; set; }

        public string WalletShortName { get; set; }

        public BLBaseGUID PocketId { get; set; }

        public string PocketName { get; set; }
    }

    /// <summary>
    /// Wallet pocket item to view in UI
    /// </summary>
    internal class WalletPocketItem
    {
        private readonly WalletPocket walletPocket;
        private readonly string text;

        public WalletPocketItem(WalletPocket walletPocket)
        {
            this.walletPocket = walletPocket;
            // The text is fixed here, so later changes to the pair's settable properties do not
            // alter ToString; e.g. "ABC" and "Main" give "ABC Main".
            this.text = walletPocket.WalletShortName + " " + walletPocket.PocketName;
        }

        public WalletPocket WalletPocket => this.walletPocket;

        public override string ToString()
        {
            return this.text;
        }
    }

    internal class WalletPockets
    {
        private readonly BLSessionData sessionData;
        private readonly IReadOnlyDictionary<BLBaseGUID, string> pocketTypesDictionary;

        public WalletPockets(IReadOnlyDictionary<BLBaseGUID, string> pocketTypesDictionary, IServer server)
        {
            // Session data is looked up once, when the object is built.
            this.sessionData = SessionDataCache.Instance[server];
            this.pocketTypesDictionary = pocketTypesDictionary;
        }

        public IReadOnlyList<WalletPocket> GetWalletPockets()
        {
            List<BLWalletType> walletTypes = sessionData.GetWalletTypes(WalletAttributes.General).Values.ToList();
            // Wallets are sorted by ShortName; pockets keep the dictionary's enumeration order, so
            // the result is grouped by wallet.
            walletTypes.Sort((first, next) => string.Compare(first.ShortName, next.ShortName, StringComparison.InvariantCulture));

            List<WalletPocket> walletPockets = new List<WalletPocket>();
            // Two wallet types and three pocket types give six entries; no pocket types give an
            // empty list.
            foreach (BLWalletType walletType in walletTypes)
            {
                foreach (KeyValuePair<BLBaseGUID, string> pocketType in this.pocketTypesDictionary)
                {
                    BLBaseGUID pocketId = pocketType.Key;
                    walletPockets.Add(new WalletPocket
                    {
                        WalletId = walletType.Guid,
                        WalletShortName = walletType.ShortName,
                        PocketId = pocketId,
                        PocketName = pocketType.Value
                    });
                }
            }

            return walletPockets;
        }

    }
}
