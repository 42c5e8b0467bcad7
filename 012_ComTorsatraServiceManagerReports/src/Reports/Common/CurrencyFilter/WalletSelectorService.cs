/*
 * Builds wallet-type groups for currency filters from one server's session data. The constructor
 * caches that session data and the list of local and remote games. GetGroupedWalletItems splits
 * wallet types into real-money and special-currency groups, keeps only types used by a game of the
 * requested meta types, sorts them, and can prepend a user-preferred entry. Each GetCategories
 * overload fetches wallet types in its own way and ends in the same split by the External flag,
 * with no game filtering or sorting. Empty groups are left out, so a result can be empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    internal class WalletSelectorService
    {
        public static readonly BLBaseGUID USER_PREFERRED_WALLET_ID = BLBaseGUID.EmptyGuid;
        private const string USER_PREFERRED = "User preferred";
        public const string REAL_MONEY_GROUP = "Real money";
        private const string SPECIAL_CURRENCIES = "Special currencies";
        private const WalletAttribute cashWalletType = WalletAttribute.External;
        private readonly BLSessionData sessionData;
        private readonly IReadOnlyList<BLBaseGame> games;

        public WalletSelectorService(IServer server)
        {
            // Fetched once per instance; later calls read wallet types from it and from the game
            // list built below.
            sessionData = SessionDataCache.Instance[server];
            var gamesConfig = sessionData.GamesConfig;
            // Local and remote games are merged into one list so that AnyGameWithWallet checks
            // both.
            games = gamesConfig.GamesDictionary.Values
                .Concat(gamesConfig.RemoteGamesDictionary.Values)
                .ToList();
        }

        public IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>> GetGroupedWalletItems(
            WalletAttributes walletAttributes, bool showUserPreferred, GameMetaType gameMetaTypeKeys)
        {
            var walletTypes = sessionData.GetWalletTypes(walletAttributes).Values.ToList();
            var externalPockets = GetItems(walletTypes, walletType =>
                walletType.WalletAttribute.HasFlag(WalletAttribute.External)
                && AnyGameWithWallet(gameMetaTypeKeys, walletType.Guid)
            );

            // The user-preferred entry is added only to a non-empty real-money group, and only
            // after sorting, so it always stays first.
            if (showUserPreferred && externalPockets.Any())
            {
                externalPockets.Insert(0,
                    new ComboDictionaryItem<BLBaseGUID>(USER_PREFERRED_WALLET_ID, USER_PREFERRED));
            }

            var internalPockets = GetItems(walletTypes, walletType =>
                !walletType.WalletAttribute.HasFlag(WalletAttribute.External)
                && AnyGameWithWallet(gameMetaTypeKeys, walletType.Guid)
            );

            var walletGroups = new Dictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>>();
            // A group with no entries is not added, so callers may get one group or none.
            if (externalPockets.Any()) walletGroups.Add(REAL_MONEY_GROUP, externalPockets);
            if (internalPockets.Any()) walletGroups.Add(SPECIAL_CURRENCIES, internalPockets);
            return walletGroups;
        }

        private static List<ComboDictionaryItem<BLBaseGUID>> GetItems(ICollection<BLWalletType> walletTypes,
            Func<BLWalletType, bool> predicate)
        {
            var items = walletTypes
                .Where(predicate)
                .Select(walletType => new ComboDictionaryItem<BLBaseGUID>(walletType.Guid, walletType.Name))
                .ToList();

            // Sorts with the item type's default comparison. This happens before any
            // user-preferred entry is inserted.
            items.Sort();
            return items;
        }

        private bool AnyGameWithWallet(GameMetaType gameMetaTypeKeys, BLBaseGUID walletId)
        {
            // GameMetaType.None turns the game filter off. Otherwise the flags are intersected:
            // for keys A|B, a type-B game that uses this wallet matches, while a type-C game, or a
            // type-B game on another wallet, does not.
            return gameMetaTypeKeys == GameMetaType.None
                   || games.Any(game =>
                       (gameMetaTypeKeys & game.GameMetaType) != GameMetaType.None && game.Wallet.Equals(walletId));
        }

        /// <summary>
        /// Get wallet types by category. Category key is <see cref="REAL_MONEY_GROUP"/> or <see cref="SPECIAL_CURRENCIES"/>.
        /// Key will be absent if no <see cref="BLWalletType"/> has walletType.WalletAttribute.HasFlag(WalletAttribute.External).
        /// </summary>
        public IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> GetCategories(
            IReadOnlyList<BLWalletType> walletTypes)
        {
            // Each wallet type lands in exactly one of the two lists, because the predicates are
            // negations of each other; input order is kept.
            var externalPockets = walletTypes.Where(walletType =>
                walletType.WalletAttribute.HasFlag(WalletAttribute.External)).ToList();
            var internalPockets = walletTypes.Where(walletType =>
                !walletType.WalletAttribute.HasFlag(WalletAttribute.External)).ToList();

            var walletGroups = new Dictionary<string, IReadOnlyList<BLWalletType>>();
            if (externalPockets.Any()) walletGroups.Add(REAL_MONEY_GROUP, externalPockets);
            if (internalPockets.Any()) walletGroups.Add(SPECIAL_CURRENCIES, internalPockets);
            return walletGroups;
        }

        public IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> GetCategories(WalletAttributes walletAttributes)
        {
            return GetCategories(sessionData.GetWalletTypes(walletAttributes).Values.ToList());
        }

        public IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> GetCategories(WalletAttribute walletAttribute)
        {
            return GetCategories(sessionData.GetWalletTypes(walletAttribute).Values.ToList());
        }

        public IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> GetCategories(
            IReadOnlyList<BLBaseGUID> walletTypeIds)
        {
            // Looks the types up by ID, then splits them the same way as the other overloads.
            var walletTypes = sessionData.GetWalletTypes(walletTypeIds).Values.ToList();
            return GetCategories(walletTypes);
        }
    }
}
