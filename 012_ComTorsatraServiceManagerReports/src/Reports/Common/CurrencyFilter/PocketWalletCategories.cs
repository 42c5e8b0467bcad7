/*
 * Groups a server's wallet types into named categories of pocket/wallet pairs, and pairs each
 * entry with the currency code from the server's format provider. Both constructors end in the
 * list-based one. That constructor reads the wallet types from the session cache and decides once
 * whether tournament-money pockets are allowed. It then fills the category dictionary through
 * InsertWallet. Categories returns a snapshot dictionary, and Get searches every category for one
 * pocket/wallet pair.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    internal class PocketWalletCategories
    {
        private readonly ServerFormatProvider formatProvider;

        /// <summary>
        /// Keyed by category label, with entries in insertion order; one wallet can appear in both
        /// a cash and a TM category.
        /// </summary>
        private readonly Dictionary<string, List<PocketWallet>> categories;

        /// <summary>
        /// Resolves the wallet ids that match the attribute, then delegates to the list-based
        /// constructor.
        /// </summary>
        public PocketWalletCategories(WalletAttributes walletAttribute, IServer server, bool tmPocket = true)
            : this(GetWalletTypes(walletAttribute, server), server, tmPocket)
        {
        }

        public PocketWalletCategories(IReadOnlyList<BLBaseGUID> walletIds, IServer server, bool tmPocket = true)
        {
            categories = new Dictionary<string, List<PocketWallet>>();

            var session = SessionDataCache.Instance[server];
            formatProvider = session.ServerFormatProvider;
            var walletTypes = session.GetWalletTypes(walletIds);
            // TM pockets require both the caller's consent and the tournament-money feature on
            // this server.
            var hasTmPocket = tmPocket && ReportsBase.FeatureManager.Instance.HasFeature(new Feature(Registrators.FeatureKeys.TOURNAMENT_MONEY), server, null);

            foreach (var walletType in walletTypes.Values)
            {
                // External wallets go to "Real cash" and, when TM is allowed, to "Real TM". Any
                // other wallet goes to "Special cash", and to "Special TM" only if it also has the
                // Internal flag. For example, with TM allowed, a wallet with neither flag gets
                // just one "Special cash" entry.
                if (walletType.WalletAttribute.HasFlag(WalletAttribute.External))
                {
                    InsertWallet("Real cash", PocketType.Cash, walletType.Guid);
                    if (hasTmPocket)
                    {
                        InsertWallet("Real TM", PocketType.Tm, walletType.Guid);
                    }
                }
                else
                {
                    InsertWallet("Special cash", PocketType.Cash, walletType.Guid);
                    if (hasTmPocket && walletType.WalletAttribute.HasFlag(WalletAttribute.Internal))
                    {
                        InsertWallet("Special TM", PocketType.Tm, walletType.Guid);
                    }
                }
            }
        }

        public IReadOnlyDictionary<string, IReadOnlyList<PocketWallet>> Categories
        {
            // Each read builds a new outer dictionary, but its values are the internal lists cast
            // rather than copied.
            get { return categories.ToDictionary(key => key.Key, key => (IReadOnlyList<PocketWallet>)key.Value); }
        }

        private static IReadOnlyList<BLBaseGUID> GetWalletTypes(WalletAttributes walletAttribute, IServer server)
        {
            return SessionDataCache.Instance[server].GetWalletTypes(walletAttribute).Keys.ToList();
        }

        /// <summary>
        /// Returns the first match in dictionary enumeration order. Enumerable.First throws
        /// InvalidOperationException when no category holds the pair.
        /// </summary>
        public PocketWallet Get(PocketType? pocketType, BLBaseGUID walletId)
        {
            return categories
                .SelectMany(category => category.Value)
                .First(pocketWallet => pocketWallet.Pocket.Equals(pocketType) && pocketWallet.Wallet.Equals(walletId));
        }

        private void InsertWallet(string category, PocketType? pocketType, BLBaseGUID walletId)
        {
            var wallet = formatProvider.GetPocketWalletCurrencyCode(pocketType, walletId);
            var pocketWallet = new PocketWallet(pocketType, walletId, wallet);

            // Lists are created on first insert, so a category with no wallets never appears as a
            // key.
            if (!categories.ContainsKey(category))
            {
                categories[category] = new List<PocketWallet>();
            }

            categories[category].Add(pocketWallet);
        }
    }
}
