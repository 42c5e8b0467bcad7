/*
 * Finds games and wallets on one server for report screens. At construction it loads the wallet
 * types that match the given attributes, narrows them through the games service, and then loads
 * the game list for those wallets. Every later lookup filters this one in-memory list. Games in
 * different wallets count as the same game when their captions are equal, so a name taken from one
 * wallet can be resolved to another wallet's game of that caption. Subclasses decide which game is
 * used when no name or match is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common
{
    abstract class BaseGamesFinder
    {
        readonly BLSessionData sessionData;
        protected readonly BLConstants constants;
        readonly IReadOnlyList<BLBaseGame> games;
        readonly IReadOnlyList<BLBaseGUID> wallets;
        readonly BaseGamesService gamesService;

        /// <summary>
        /// The order matters here, because the games are fetched for the final wallet list. The
        /// session data comes from a cache shared per server.
        /// </summary>
        protected BaseGamesFinder(BaseGamesService gamesService, WalletAttributes walletAttributes, IServer server)
        {
            this.gamesService = gamesService;
            sessionData = SessionDataCache.Instance[server];
            constants = sessionData.Constants;
            wallets = sessionData.GetWalletTypes(walletAttributes).Keys.ToList();
            // This replaces the attribute-filtered wallet list with whatever the games service
            // returns for it.
            wallets = gamesService.GetGamesWallets(wallets);
            games = gamesService.GetGamesList(wallets);
        }

        public abstract BLBaseGame GetDefaultGame(BLBaseGUID walletId);

        /// <summary>
        /// The search covers all wallets. It returns null if no game has the name, and
        /// SingleOrDefault throws if two games in the list share it.
        /// </summary>
        public BLBaseGame GetGame(string gameName)
        {
            return games.SingleOrDefault(game => game.Name == gameName);
        }

        /// <summary>
        /// A null name, or a name with no caption match in this wallet, falls back to
        /// GetDefaultGame. For example, if game "X" in wallet A has caption "Roulette" and wallet B
        /// holds "Y" with that caption, GetGame(B, "X") returns "Y".
        /// </summary>
        public BLBaseGame GetGame(BLBaseGUID walletId, string gameName)
        {
            BLBaseGame result = null;
            if (gameName != null)
            {
                result = FindGame(walletId, gameName);
            }
            return result ?? GetDefaultGame(walletId);
        }

        public string GetGameName(BLBaseGUID walletId, string gameName)
        {
            // The result is null only when both the match and the default game are null.
            return GetGame(walletId, gameName)?.Name;
        }

        /// <summary>
        /// The names come back in the wallet's game order, not the input order, and requested games
        /// with no caption match in the wallet are silently left out.
        /// </summary>
        public IReadOnlyList<string> GetGameNames(BLBaseGUID walletId, IReadOnlyList<string> gameNames)
        {
            return FindGames(walletId, gameNames).Select(game => game.Name).ToList();
        }

        protected IEnumerable<BLBaseGame> GetGames(BLBaseGUID walletId)
        {
            // Evaluation is lazy, so each enumeration filters the full list again.
            return games.Where(game => game.Wallet.Equals(walletId));
        }

        /// <summary>
        /// Matches by caption rather than by name, so the same game can be found in other wallets
        /// under a different name. If the named game does not exist, no games are returned.
        /// </summary>
        IEnumerable<BLBaseGame> FindGames(IEnumerable<BLBaseGame> games, string gameName)
        {
            BLBaseGame selectedGame = GetGame(gameName);
            if (selectedGame == null)
            {
                return Enumerable.Empty<BLBaseGame>();
            }
            return games.Where(game => game.Caption.Equals(selectedGame.Caption));
        }

        /// <summary>
        /// The captions are re-projected from the service result for every wallet game that is
        /// tested, because gameCaptions is a deferred query.
        /// </summary>
        IEnumerable<BLBaseGame> FindGames(BLBaseGUID wallet, IReadOnlyList<string> gameNames)
        {
            IEnumerable<BLBaseGame> games = GetGames(wallet);
            IEnumerable<string> gameCaptions = gamesService.GetGames(gameNames).Select(game => game.Caption);
            return games.Where(game => gameCaptions.Contains(game.Caption));
        }

        public BLBaseGame FindGame(BLBaseGUID wallet, string gameName)
        {
            // SingleOrDefault throws if the wallet holds two games with the selected game's
            // caption.
            return FindGames(GetGames(wallet), gameName).SingleOrDefault();
        }

        public IReadOnlyDictionary<string, BLBaseGame> GetGamesDictionary(BLBaseGUID walletId)
        {
            // ToDictionary throws if two games in the wallet share a name.
            return GetGames(walletId).ToDictionary(pair => pair.Name);
        }

        public IReadOnlyDictionary<string, string> GetGameCaptionsDictionary(BLBaseGUID walletId)
        {
            return GetGames(walletId).ToDictionary(pair => pair.Name, pair => pair.Caption);
        }

        BLWalletType GetWalletType(BLBaseGUID wallet)
        {
            return sessionData.GetWalletType(wallet);
        }

        public IReadOnlyDictionary<BLBaseGUID, BLWalletType> GetWalletsDictionary()
        {
            // The method group GetWalletType serves as the value selector, which gives one session
            // lookup per wallet.
            return wallets.ToDictionary(wallet => wallet, GetWalletType);
        }

        public IReadOnlyDictionary<BLBaseGUID, string> GetWalletNamesDictionary()
        {
            return wallets.ToDictionary(wallet => wallet,
                wallet => GetWalletType(wallet).Name);
        }

        public IReadOnlyDictionary<BLBaseGUID, string> GetWalletCurrencyCodesDictionary()
        {
            return wallets.ToDictionary(wallet => wallet, 
                wallet => sessionData.GetWalletCurrencyCode(wallet));
        }

        public IReadOnlyList<BLBaseGUID> GetGameWallets(string gameName)
        {
            // This returns every wallet that holds a game with the named game's caption, including
            // the named game's own wallet. The list is empty when the name is unknown.
            return FindGames(games, gameName).Select(game => game.Wallet).ToList();
        }
    }
}
