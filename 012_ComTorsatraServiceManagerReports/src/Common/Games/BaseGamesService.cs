using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    /// <summary>
    /// Base for game catalogues; subclasses choose which game meta types are in scope through
    /// GameMetaTypes, and every lookup below filters GetGames().
    /// </summary>
    internal abstract class BaseGamesService
    {
        private readonly BLGamesConfig gamesConfig;
        
        protected abstract GameMetaType[] GameMetaTypes { get; }

        protected BaseGamesService(IServer server)
        {
            // Config and constants are read once from the per-server session cache, so later cache
            // changes are not seen by this instance.
            var sessionData = SessionDataCache.Instance[server];
            gamesConfig = sessionData.GamesConfig;
            Constants = sessionData.Constants;
        }

        protected BLConstants Constants { get; }

        public IReadOnlyList<BLBaseGame> GetGamesByCategories(IReadOnlyList<BLBaseGUID> gameCategories)
        {
            var res = new List<BLBaseGame>();
            foreach (var category in gameCategories)
            {
                // First throws InvalidOperationException when a category has no entry in
                // GameFilterCategories; the key is mapped to the stored filter category Guid
                // before matching games.
                var categoryId = gamesConfig.GameFilterCategories.First(currentCategory => currentCategory.Key.Equals(category)).Value.Guid;
                // Searches the whole games dictionary, not only the meta types in GameMetaTypes,
                // so games outside this service's scope can be returned.
                var games = gamesConfig.GamesDictionary.Where(game => game.Value.FilterCategory.Equals(categoryId)).Select(game => game.Value).ToList();
                res.AddRange(games);
            }

            return res.AsReadOnly();
        }

        public virtual IEnumerable<BLBaseGame> GetGames()
        {
            // Meta types missing from the config are skipped, so indexing
            // GamesByGameMetaTypesDictionary below never misses a key.
            return GameMetaTypes
                    .Where(gamesConfig.ContainsGameGameMetaType)
                    .SelectMany(gameMetaType => gamesConfig.GamesByGameMetaTypesDictionary[gameMetaType].Values);
        }

        public IReadOnlyList<BLBaseGame> GetGamesList()
        {
            return GetGames().ToList();
        }

        /// <summary>
        /// Gets games dictionary by wallets. Key is game name, the value is game.
        /// </summary>
        /// <param name="wallets">List of wallets.</param>
        /// <returns>Games dictionary.</returns>
        public IDictionary<string, BLBaseGame> GetGamesDictionary(IReadOnlyList<BLBaseGUID> wallets)
        {
            // ToDictionary throws ArgumentException if two games in the selected wallets share a
            // name.
            return GetGames(wallets).ToDictionary((BLBaseGame game) => game.Name, (BLBaseGame game) => game);
        }

        /// <summary>
        /// Gets all games by wallets.
        /// </summary>
        /// <param name="wallets">List of wallets.</param>
        /// <returns>List of games.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="wallets"/> is <see langword="null"/>.</exception>
        public IEnumerable<BLBaseGame> GetGames(IReadOnlyList<BLBaseGUID> wallets)
        {
            if (wallets is null)
                throw new ArgumentNullException(nameof(wallets));

            // Lazy; wallets is read on each enumeration, so changes to the list before enumerating
            // affect the result.
            return GetGames().Where(game => wallets.Contains(game.Wallet));
        }

        /// <summary>
        /// Gets game names by wallets.
        /// </summary>
        /// <param name="wallets">List of wallets.</param>
        /// <returns>List of games names.</returns>
        public IReadOnlyList<string> GetGameNamesList(IReadOnlyList<BLBaseGUID> wallets)
        {
            return GetGames(wallets).Select(game => game.Name).ToList().AsReadOnly();
        }

        /// <summary>
        /// Gets list of games by wallets and categories.
        /// </summary>
        /// <param name="wallets">List of wallets.</param>
        /// <param name="gameCategories">List of games categories.</param>
        /// <returns>List of games.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="gameCategories"/> is <see langword="null"/>.</exception>
        public IReadOnlyList<BLBaseGame> GetGamesList(IReadOnlyList<BLBaseGUID> wallets, IReadOnlyList<BLBaseGUID> gameCategories)
        {
            if (gameCategories is null)
                throw new ArgumentNullException(nameof(gameCategories));
            
            // An empty category list means no category filter, so all games of the wallets are
            // returned.
            return gameCategories.Any() ? GetGames(wallets).Where(game => gameCategories.Contains(game.FilterCategory)).ToList().AsReadOnly() : GetGamesList(wallets);
        }

        public IReadOnlyList<BLBaseGame> GetGamesList(IReadOnlyList<BLBaseGUID> wallets)
        {
            // Unlike GetGames(wallets), a null wallets list is not checked here and fails with a
            // NullReferenceException only when the filter runs.
            return GetGames().Where(game => wallets.Contains(game.Wallet)).ToList().AsReadOnly();
        }

        public IReadOnlyList<BLBaseGame> GetGamesList(BLBaseGUID wallet)
        {
            return GetGames().Where(game => game.Wallet.Equals(wallet)).ToList().AsReadOnly();
        }

        public IReadOnlyList<BLBaseGUID> GetGamesWallets(IReadOnlyList<BLBaseGUID> wallets)
        {
            var gamesWallets = GetGames(wallets).Select(game => game.Wallet).Distinct();
            // Keeps the order of the wallets passed in and drops wallets that have no games;
            // duplicates in the input are collapsed by Intersect.
            return wallets.Intersect(gamesWallets).ToList();
        }

        public IDictionary<BLBaseGUID, string> GetGameTypesDictionary()
        {
            var gameTypes = GetGames().Select(game => game.GameType).Distinct().ToList();

            var gameTypeNames = gamesConfig.GetGameTypesDictionary();

            // Throws KeyNotFoundException if a game type has no name in the config's game type
            // dictionary.
            return gameTypes.ToDictionary(gameType => gameType, gameType => gameTypeNames[gameType]);
        }

        public IReadOnlyList<BLBaseGame> GetAllGames()
        {
            return GetGames().ToList();
        }

        /// <summary>
        /// Gets all games dictionary. Key is game name, the value is game.
        /// </summary>
        public IDictionary<string, BLBaseGame> GetAllGamesDictionary()
        {
            // Throws ArgumentException if two in-scope games share a name.
            return GetGames().ToDictionary((BLBaseGame game) => game.Name, (BLBaseGame game) => game);
        }

        /// <summary>
        /// Gets game by name.
        /// </summary>
        /// <param name="gameName">Game name.</param>
        /// <returns>Game or <see langword="null"/> if game is not found.</returns>
        public BLBaseGame GetGame(string gameName)
        {
            // Returns null when no game matches but throws InvalidOperationException when more
            // than one game has the name.
            return GetGames().SingleOrDefault(game => game.Name == gameName);
        }

        /// <summary>
        /// Gets games by game names.
        /// </summary>
        /// <param name="gameNames">List of game names.</param>
        /// <returns>List of games.</returns>
        public IEnumerable<BLBaseGame> GetGames(IReadOnlyList<string> gameNames)
        {
            return GetGames().Where(game => gameNames.Contains(game.Name));
        }

        /// <summary>
        /// Gets games by game names.
        /// </summary>
        /// <param name="gameNames">List of game names.</param>
        /// <returns>List of games.</returns>
        public IReadOnlyList<BLBaseGame> GetGamesList(IReadOnlyList<string> gameNames)
        {
            return GetGames().Where(game => gameNames.Contains(game.Name)).ToList().AsReadOnly();
        }
    }
}
