/*
 * Answers the game, wallet, seat and attribute questions for one game family, delegating to the
 * games service, finder, grouped-games service and optional attributes service that the factory
 * chooses. Session data is read from SessionDataCache once, at construction, to supply the default
 * wallet. Wallet, name and seat lookups share the private GetGames overloads. These return every
 * game when no names are given and keep only matching wallets when any wallet ids are given.
 * SplitGameAttributes turns a filter's attribute flags into lists of enabled and disabled
 * attribute names.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters
{
    internal class QuickSeatGamesService
    {
        private readonly IServer server;
        private readonly BLSessionData sessionData;
        private readonly BaseGamesService gamesService;
        private readonly BaseGamesFinder gamesFinder;
        private readonly GroupedGamesService groupedGamesService;
        private readonly PokerAttributesService pokerAttributesService;

        public QuickSeatGamesService(BaseGamesService gamesService,
            BaseGamesFinder gamesFinder,
            GroupedGamesService groupedGamesService,
            PokerAttributesService pokerAttributesService,
            IServer server
            )
        {
            this.server = server;
            sessionData = SessionDataCache.Instance[server];
            this.gamesService = gamesService;
            this.gamesFinder = gamesFinder;
            this.groupedGamesService = groupedGamesService;
            this.pokerAttributesService = pokerAttributesService;
        }

        public IReadOnlyDictionary<string, IReadOnlyList<PocketWallet>> GetPocketWalletCategories()
        {
            // Only the wallet ids known to the finder are used; their categories come from
            // PocketWalletCategories, built with its flag set to false.
            List<BLBaseGUID> wallets = gamesFinder.GetWalletsDictionary().Keys.ToList();
            var result = new PocketWalletCategories(wallets, server, false);
            return result.Categories;
        }

        public BLBaseGUID GetDefaultWalletId() => sessionData.DefaultWalletType.Guid;

        public BLBaseGUID GetWalletId(string gameName) => gamesService.GetGame(gameName).Wallet;

        public IReadOnlyList<BLBaseGUID> GetWalletIds(IReadOnlyList<string> gameNames)
        {
            IEnumerable<BLBaseGUID> wallets = gamesService.GetGames(gameNames).Select(game => game.Wallet);
            return wallets.ToList();
        }

        public IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<string>>> GetGroupedGames(BLBaseGUID walletId)
            => groupedGamesService.GetGroupedGames(walletId);

        public IReadOnlyDictionary<string, IReadOnlyList<GameItem<string>>> GetGroupedGames(IReadOnlyList<BLBaseGUID> walletIds)
            => groupedGamesService.GetGroupedGames(walletIds);

        public IReadOnlyList<string> GetGameNames(IReadOnlyList<string> gameNames,
            IReadOnlyList<BLBaseGUID> walletIds)
        {
            // Both lists empty returns nothing. Without this check, GetGames would fall back to
            // every game, because an empty name list means all games.
            if (!gameNames.Any() && !walletIds.Any())
            {
                return new List<string>();
            }
            IEnumerable<BLBaseClubGame> games = GetGames(gameNames, walletIds);
            return games.Select(game => game.Name).ToList();
        }

        public IReadOnlyList<BLBaseGame> GetSortedGames(IReadOnlyList<string> gameNames)
        {
            // A null or empty name list sorts every game from the games service.
            IReadOnlyList<BLBaseGame> games = GetGames(gameNames).ToList();
            return groupedGamesService.GetSortedGames(games);
        }

        public (int MinSeats, int MaxSeats) GetSeats(string gameName, BLBaseGUID walletId)
            => GetSeats(new[] { gameName }, new[] { walletId });

        public (int MinSeats, int MaxSeats) GetSeats(IReadOnlyList<string> gameNames, BLBaseGUID walletId)
            => GetSeats(gameNames, new[] { walletId });

        public (int MinSeats, int MaxSeats) GetSeats(IReadOnlyList<string> gameNames, IReadOnlyList<BLBaseGUID> walletIds)
        {
            IReadOnlyList<BLBaseClubGame> clubGames = GetGames(gameNames, walletIds);
            // Min and Max throw InvalidOperationException when no game matches. The two bounds may
            // come from different games: games seating 2–6 and 6–9 give (2, 9).
            int minSeats = clubGames.Min(game => game.MinSeats);
            int maxSeats = clubGames.Max(game => game.MaxSeats);
            return (minSeats, maxSeats);
        }

        private IEnumerable<BLBaseGame> GetGames(IReadOnlyList<string> gameNames)
            => gameNames == null || !gameNames.Any()
                ? gamesService.GetGames()
                : gamesService.GetGames(gameNames);

        private IReadOnlyList<BLBaseClubGame> GetGames(IReadOnlyList<string> gameNames,
            IReadOnlyList<BLBaseGUID> walletIds)
        {
            IEnumerable<BLBaseGame> games = GetGames(gameNames);
            // An empty wallet list applies no wallet filter. For example, names [] with wallets
            // [W1] returns every game in W1.
            if (walletIds.Any())
            {
                // ToList runs the underlying query once, before the wallet filter is applied.
                games = games.ToList().Where(game => walletIds.Contains(game.Wallet));
            }
            // Throws InvalidCastException if the games service returns a game that is not a
            // BLBaseClubGame.
            return games.Cast<BLBaseClubGame>().ToList();
        }

        public string GetGameName(BLBaseGUID walletId, string prevGameName)
            => gamesFinder.GetGameName(walletId, prevGameName);

        public IReadOnlyList<string> GetGameNames(BLBaseGUID walletId, IReadOnlyList<string> prevGameNames)
            => gamesFinder.GetGameNames(walletId, prevGameNames);

        public IReadOnlyDictionary<BLBaseGUID, string> GetGameAttributes()
             => pokerAttributesService == null
                ? new Dictionary<BLBaseGUID, string>()
                : pokerAttributesService.GetGameAttributes();

        public (IReadOnlyList<string> enabled, IReadOnlyList<string> disabled) SplitGameAttributes(IReadOnlyDictionary<BLBaseGUID, bool?> selectedAttributes)
        {
            var enabledAttributes = new List<string>();
            var disabledAttributes = new List<string>();

            // An empty selection returns early and skips loading the attributes.
            if (!selectedAttributes.Any())
            {
                return (enabledAttributes, disabledAttributes);
            }

            // The outer loop walks the known attributes, so the output keeps their order, and
            // selected ids the service does not know are dropped. For example, known {A: "Fast",
            // B: "Deep"} with selection {B: true, A: null} gives enabled ["Deep"] and disabled
            // ["Fast"].
            foreach (KeyValuePair<BLBaseGUID, string> attribute in GetGameAttributes())
            {
                foreach (KeyValuePair<BLBaseGUID, bool?> selectedAttribute in selectedAttributes)
                {
                    if (selectedAttribute.Key.Equals(attribute.Key))
                    {
                        // Only true counts as enabled; both false and null go to the disabled
                        // list.
                        if (selectedAttribute.Value == true)
                        {
                            enabledAttributes.Add(attribute.Value);
                        }
                        else
                        {
                            disabledAttributes.Add(attribute.Value);
                        }
                    }
                }
            }

            return (enabledAttributes, disabledAttributes);
        }
    }
}
