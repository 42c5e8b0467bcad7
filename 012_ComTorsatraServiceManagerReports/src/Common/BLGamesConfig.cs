/*
 * Builds in-memory lookup tables from a TGamesConfig transport object and answers report queries
 * by filtering them. The tables cover meta type names, games grouped by meta type, game types per
 * meta type, remote games and filter categories. The constructor fills them in a fixed order: meta
 * type names first, then games, then game types derived from the grouped games, then remote games.
 * Query methods read these tables and return either a stored inner dictionary or a newly built
 * filtered one. An unknown meta type raises TorsatraException.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class BLGamesConfig
    {

        /// <summary>
        /// Shared meta type registry, handed to every converter and game constructor so that meta
        /// type GUIDs resolve to GameMetaType values the same way throughout.
        /// </summary>
        private readonly BLGameMetaTypes gameMetaTypes;
        public BLGamesConfig(TGamesConfig gamesConfig, BLGameMetaTypes gameMetaTypes)
        {
            this.gameMetaTypes = gameMetaTypes;
            GameMetaTypesDictionary = new Dictionary<GameMetaType, string>();
            InitGameMetaTypes(gamesConfig.gameMetaTypes);
            GamesByGameMetaTypesDictionary = new Dictionary<GameMetaType, IDictionary<string, BLBaseGame>>();
            GamesDictionary = new Dictionary<string, BLBaseGame>();
            InitGames(gamesConfig.games);
            // InitGameTypes walks GamesByGameMetaTypesDictionary, so it has to run after
            // InitGames; called earlier, it would find no groups and every GetGameTypesDictionary
            // call would throw.
            gameTypesByGameMetaTypesDictionary = new Dictionary<GameMetaType, IDictionary<BLBaseGUID, string>>();
            InitGameTypes(gamesConfig.gameTypes);
            RemoteSystemGamesDictionary = new Dictionary<BLBaseGUID, BLRemoteSystemGames>();
            RemoteGamesDictionary = new Dictionary<BLBaseGUID, BLRemoteGame>();
            InitRemoteGames(gamesConfig.remoteSystemGames);
            // bbjGameTypes is optional. When it is absent, BbjGameTypes is never assigned and
            // stays null, so callers must check it. A repeated GUID makes Add throw
            // ArgumentException.
            if (gamesConfig.bbjGameTypes != null)
            {
                BbjGameTypes = new Dictionary<BLBaseGUID, string>();
                foreach (TGameType tGameType in gamesConfig.bbjGameTypes)
                {
                    BbjGameTypes.Add(TLConverterBase.GetBaseGUID(tGameType.guid), tGameType.caption);
                }
            }
            if (gamesConfig.gameFilterCategories != null)
            {
                // A repeated category Guid makes ToDictionary throw. A missing list yields an
                // empty dictionary, unlike BbjGameTypes, which stays null.
                GameFilterCategories = gamesConfig.gameFilterCategories.Select(category => new BLGameGroupCategory(category, this.gameMetaTypes)).ToDictionary(category => category.Guid);
            }
            else
            {
                GameFilterCategories = new Dictionary<BLBaseGUID, BLGameGroupCategory>();
            }
        }


        private void InitGameMetaTypes(TGameMetaType[] gameMetaTypes)
        {
            foreach (TGameMetaType tGameMetaType in gameMetaTypes)
            {
                // A new converter is built for each element. If the config lists the same meta
                // type twice, the following Add throws ArgumentException.
                GameMetaType gameMetaType = new GameMetaTypeEnumConverter(this.gameMetaTypes).CreateEnum(TLConverterBase.GetBaseGUID(tGameMetaType.guid));
                GameMetaTypesDictionary.Add(gameMetaType, tGameMetaType.name);
            }
        }


        /// <summary>
        /// Maps each transport subtype to its business wrapper. Any other subtype throws, which
        /// aborts the whole constructor, because InitGames calls this for every game.
        /// </summary>
        private BLBaseGame CreateGame(TAbstractGame tGame)
        {
            //do not change "if" to "switch" during refactoring
            if (tGame is TPokerGame)
            {
                return new BLPokerGame((TPokerGame)tGame, gameMetaTypes);
            }
            else if (tGame is TRummyGame)
            {
                return new BLRummyGame((TRummyGame)tGame, gameMetaTypes);
            }
            else if (tGame is TCasinoGame)
            {
                return new BLCasinoGame((TCasinoGame)tGame, gameMetaTypes);
            }
            else if (tGame is TOFCPokerGame)
            {
                return new BLOFCPokerGame((TOFCPokerGame)tGame, gameMetaTypes);
            }
            else
            {
                throw new TorsatraException(string.Format("Unsupported game type: {0}", tGame.GetType()));
            }
        }


        private IReadOnlyList<BLBaseGame> GetGames(TAbstractGame[] tGames)
        {
            List<BLBaseGame> games = tGames.Select(CreateGame).ToList();
            // The ordinal caption sort fixes the order in which games are added to the
            // dictionaries. Ordinal means comparison by character code, so "Zeta" sorts before
            // "alpha" because 'Z' (90) is below 'a' (97).
            games.Sort((game1, game2) => string.CompareOrdinal(game1.Caption, game2.Caption));
            return games;
        }


        private void InitGames(TAbstractGame[] tGames)
        {
            foreach (BLBaseGame game in GetGames(tGames))
            {
                IDictionary<string, BLBaseGame> gamesByMetaTypeDictionary;
                GameMetaType gameMetaType = game.GameMetaType;
                // Groups are created lazily, so a meta type gets an entry only if at least one
                // game has it. A meta type listed in GameMetaTypesDictionary but with no games
                // therefore passes ContainsGameGameMetaType, but then fails the indexer in
                // GetGamesDictionary with KeyNotFoundException.
                if (GamesByGameMetaTypesDictionary.ContainsKey(gameMetaType))
                {
                    gamesByMetaTypeDictionary = GamesByGameMetaTypesDictionary[gameMetaType];
                }
                else
                {
                    gamesByMetaTypeDictionary = new Dictionary<string, BLBaseGame>();
                    GamesByGameMetaTypesDictionary.Add(gameMetaType, gamesByMetaTypeDictionary);
                }
                string gameName = game.Name;
                // Game names act as keys both within the group and in GamesDictionary. Two games
                // with the same name, even under different meta types, make the second Add throw.
                gamesByMetaTypeDictionary.Add(gameName, game);
                GamesDictionary.Add(gameName, game);
            }
        }


        private void InitGameTypes(TGameType[] tGameTypes)
        {
            // A repeated game type GUID in the config makes ToDictionary throw.
            Dictionary<BLBaseGUID, string> gameTypesDictionary =
                tGameTypes.ToDictionary(tGameType => new BLBaseGUID(tGameType.guid), gameType => gameType.caption);
            foreach (KeyValuePair<GameMetaType, IDictionary<string, BLBaseGame>> pair in GamesByGameMetaTypesDictionary)
            {
                Dictionary<BLBaseGUID, string> gameTypesByGameMetaTypesDic = new Dictionary<BLBaseGUID, string>();
                foreach (BLBaseGame game in pair.Value.Values)
                {
                    BLBaseGUID gameTypeId = game.GameType;
                    if (!gameTypesByGameMetaTypesDic.ContainsKey(gameTypeId))
                    {
                        // Only game types used by at least one game of this meta type are
                        // included, each added once. A game whose GameType is missing from the
                        // config's gameTypes makes the indexer throw KeyNotFoundException.
                        gameTypesByGameMetaTypesDic.Add(gameTypeId, gameTypesDictionary[gameTypeId]);
                    }
                }
                // The per-meta-type map is replaced with the result of
                // CollectionUtils.SortByValues before it is stored.
                gameTypesByGameMetaTypesDic = CollectionUtils.SortByValues(gameTypesByGameMetaTypesDic);
                gameTypesByGameMetaTypesDictionary.Add(pair.Key, gameTypesByGameMetaTypesDic);
            }
        }


        /// <summary>
        /// Flattens every remote system's games into RemoteGamesDictionary. A remote game GUID
        /// appearing under two systems makes the second Add throw, so remote game GUIDs must be
        /// unique across all systems.
        /// </summary>
        private void InitRemoteGames(TRemoteSystemGames[] tRemoteSystemGamesArray)
        {
            foreach (TRemoteSystemGames tRemoteSystemGames in tRemoteSystemGamesArray)
            {
                BLRemoteSystemGames blRemoteSystemGames = new BLRemoteSystemGames(tRemoteSystemGames, gameMetaTypes);
                RemoteSystemGamesDictionary.Add(blRemoteSystemGames.Guid, blRemoteSystemGames);
                foreach (KeyValuePair<BLBaseGUID, BLRemoteGame> pair in blRemoteSystemGames.Games)
                {
                    RemoteGamesDictionary.Add(pair.Key, pair.Value);
                }
            }
        }


        public IDictionary<string, BLBaseGame> GamesDictionary { get; }


        /// <summary>
        /// These shortcut properties recompute their result on each read and throw like
        /// GetGamesDictionary if the config lacks that meta type.
        /// </summary>
        public IDictionary<string, BLBaseGame> PokerGamesDictionary => GetGamesDictionary(GameMetaType.Poker);


        public IDictionary<string, BLBaseGame> ChinesePokerGamesDictionary => GetGamesDictionary(GameMetaType.ChinesePoker);


        public IDictionary<string, BLBaseGame> RummyGamesDictionary => GetGamesDictionary(GameMetaType.Rummy);


        public IDictionary<string, BLBaseGame> CasinoGamesDictionary => GetGamesDictionary(GameMetaType.Casino);

        public bool ContainsGameGameMetaType(GameMetaType gameMetaType)
        {
            return GameMetaTypesDictionary.ContainsKey(gameMetaType);
        }

        public IDictionary<GameMetaType, string> GameMetaTypesDictionary { get; }

        /// <summary>
        /// Keeps a game if its Options contains any requested option. The break stops a second Add
        /// for the same game, which would otherwise throw once two options match. For example, with
        /// options [A, B], a game with {B, C} misses A, matches B and is added once. With null or
        /// empty options, the stored group itself is returned, so changes a caller makes to it
        /// alter this object's state.
        /// </summary>
        public IDictionary<string, BLBaseGame> GetGamesDictionary(GameMetaType gameMetaType, IReadOnlyList<BLBaseGUID> gameOptions = null)
        {
            if (!ContainsGameGameMetaType(gameMetaType))
            {
                throw new TorsatraException("Unknown game category: " + gameMetaType.ToString());
            }
            if (gameOptions == null || !gameOptions.Any())
            {
                return GamesByGameMetaTypesDictionary[gameMetaType];
            }
            else
            {
                IDictionary<string, BLBaseGame> games = new Dictionary<string, BLBaseGame>();
                foreach (KeyValuePair<string, BLBaseGame> item in GamesByGameMetaTypesDictionary[gameMetaType])
                {
                    foreach (BLBaseGUID option in gameOptions)
                    {
                        if (item.Value.Options.Contains(option))
                        {
                            games.Add(item);
                            break;
                        }
                    }
                }
                return games;
            }
        }

        /// <summary>
        /// Same option rule as GetGamesDictionary, but the result is keyed by game Guid with the
        /// game name as value, and it is always a new dictionary. Two games in one meta type
        /// sharing a Guid would make Add throw.
        /// </summary>
        public IDictionary<BLBaseGUID, string> GetGameNameDictionary(GameMetaType gameMetaType, IReadOnlyList<BLBaseGUID> gameOptions = null)
        {
            if (!ContainsGameGameMetaType(gameMetaType))
            {
                throw new TorsatraException("Unknown game category: " + gameMetaType.ToString());
            }
            IDictionary<string, BLBaseGame> games = GamesByGameMetaTypesDictionary[gameMetaType];
            Dictionary<BLBaseGUID, string> result = new Dictionary<BLBaseGUID, string>();
            if (gameOptions == null || !gameOptions.Any())
            {
                foreach (KeyValuePair<string, BLBaseGame> item in games)
                {
                    result.Add(item.Value.Guid, item.Key);
                }
            }
            else
            {
                foreach (KeyValuePair<string, BLBaseGame> item in games)
                {
                    foreach (BLBaseGUID option in gameOptions)
                    {
                        if (item.Value.Options.Contains(option))
                        {
                            result.Add(item.Value.Guid, item.Key);
                            break;
                        }
                    }
                }
            }
            return result;
        }

        public IDictionary<GameMetaType, IDictionary<string, BLBaseGame>> GamesByGameMetaTypesDictionary { get; }


        public IDictionary<BLBaseGUID, BLRemoteSystemGames> RemoteSystemGamesDictionary { get; }


        public IDictionary<BLBaseGUID, BLRemoteGame> RemoteGamesDictionary { get; }

        /// <summary>
        /// Casino and club results split RemoteGamesDictionary by the Casino flag, so each remote
        /// game lands in exactly one of the two.
        /// </summary>
        public IDictionary<BLBaseGUID, BLRemoteGame> GetRemoteCasinoGames()
        {
            IDictionary<BLBaseGUID, BLRemoteGame> remoteCasinoGames = new Dictionary<BLBaseGUID, BLRemoteGame>();
            foreach (KeyValuePair<BLBaseGUID, BLRemoteGame> item in RemoteGamesDictionary)
            {
                if (item.Value.Casino)
                {
                    remoteCasinoGames.Add(item.Key, item.Value);
                }
            }
            return remoteCasinoGames;
        }

        public IDictionary<BLBaseGUID, BLRemoteGame> GetRemoteClubGames()
        {
            IDictionary<BLBaseGUID, BLRemoteGame> remoteClubGames = new Dictionary<BLBaseGUID, BLRemoteGame>();
            foreach (KeyValuePair<BLBaseGUID, BLRemoteGame> item in RemoteGamesDictionary)
            {
                if (!item.Value.Casino)
                {
                    remoteClubGames.Add(item.Key, item.Value);
                }
            }
            return remoteClubGames;
        }

        /// <summary>
        /// Selects remote games whose Wallet is in walletIds. Each Contains call scans the list, so
        /// the cost is the number of games times the number of wallets.
        /// </summary>
        public IDictionary<BLBaseGUID, BLRemoteGame> GetRemoteGamesDictionary(IReadOnlyList<BLBaseGUID> walletIds)
        {
            IDictionary<BLBaseGUID, BLRemoteGame> remoteGamesForSpecifiedWallets = new Dictionary<BLBaseGUID, BLRemoteGame>();
            foreach (KeyValuePair<BLBaseGUID, BLRemoteGame> item in RemoteGamesDictionary)
            {
                if (walletIds.Contains(item.Value.Wallet))
                {
                    remoteGamesForSpecifiedWallets.Add(item.Key, item.Value);
                }
            }
            return remoteGamesForSpecifiedWallets;
        }

        /// <summary>
        /// Every gameId must exist in RemoteGamesDictionary, or the indexer throws
        /// KeyNotFoundException. A game is added once per walletId equal to its Wallet. A repeated
        /// gameId, or a walletId listed twice, therefore adds the same key twice and throws. For
        /// example, gameIds [g1] with walletIds [w1, w1], where g1 belongs to w1, throws on the
        /// second pass.
        /// </summary>
        public IDictionary<BLBaseGUID, BLRemoteGame> GetRemoteGamesDictionary(IReadOnlyList<BLBaseGUID> gameIds, IReadOnlyList<BLBaseGUID> walletIds)
        {
            IDictionary<BLBaseGUID, BLRemoteGame> remoteGamesForSpecifiedWalletsAndGames = new Dictionary<BLBaseGUID, BLRemoteGame>();
            foreach (BLBaseGUID walletId in walletIds)
            {
                foreach (BLBaseGUID gameId in gameIds)
                {
                    BLRemoteGame game = RemoteGamesDictionary[gameId];
                    if (game.Wallet.Equals(walletId))
                    {
                        remoteGamesForSpecifiedWalletsAndGames.Add(gameId, game);
                    }
                }
            }
            return remoteGamesForSpecifiedWalletsAndGames;
        }


        /// <summary>
        /// Wraps the single wallet in a one-element array and applies no option filter.
        /// </summary>
        public IDictionary<string, BLBaseGame> GetRummyGamesDictionary(BLBaseGUID wallet)
        {
            return GetRummyGamesDictionary(new BLBaseGUID[] { wallet });
        }


        private IDictionary<string, BLBaseGame> GetRummyGamesDictionary(IReadOnlyList<BLBaseGUID> wallets)
        {
            return GetSpecificGamesDictionary(GameMetaType.Rummy, wallets);
        }


        public IDictionary<string, BLBaseGame> GetSpecificGamesDictionary(GameMetaType gameMetaType,
            IReadOnlyList<BLBaseGUID> wallets)
        {
            return GetSpecificGamesDictionary(gameMetaType, null, wallets);
        }

        /// <summary>
        /// A null gameOptions means no option filter, while a null wallets is rejected outright. A
        /// game is kept only if its Wallet is in wallets, and the result is always a new
        /// dictionary.
        /// </summary>
        public IDictionary<string, BLBaseGame> GetSpecificGamesDictionary(GameMetaType gameMetaType,
            IReadOnlyList<BLBaseGUID> gameOptions, IReadOnlyList<BLBaseGUID> wallets)
        {
            if (wallets == null)
            {
                throw new ArgumentNullException(nameof(wallets));
            }
            IDictionary<string, BLBaseGame> games = new Dictionary<string, BLBaseGame>();
            foreach (KeyValuePair<string, BLBaseGame> item in GetGamesDictionary(gameMetaType, gameOptions))
            {
                if (wallets.Contains(item.Value.Wallet))
                {
                    games.Add(item);
                }
            }
            return games;
        }


        /// <summary>
        /// Keeps games whose GameType is in gameTypes, without any option filter. Unknown meta
        /// types throw through GetGamesDictionary.
        /// </summary>
        private IDictionary<string, BLBaseGame> GetGamesDictionaryByGameTypes(GameMetaType gameMetaType,
            IReadOnlyList<BLBaseGUID> gameTypes)
        {
            IDictionary<string, BLBaseGame> games = new Dictionary<string, BLBaseGame>();
            foreach (KeyValuePair<string, BLBaseGame> pair in GetGamesDictionary(gameMetaType))
            {
                BLBaseGame game = pair.Value;
                if (gameTypes.Contains(game.GameType))
                {
                    games.Add(pair.Key, game);
                }
            }
            return games;
        }

        public IDictionary<string, BLBaseGame> GetCasinoGamesDictionaryByGameTypes(IReadOnlyList<BLBaseGUID> gameTypes)
        {
            return GetGamesDictionaryByGameTypes(GameMetaType.Casino, gameTypes);
        }


        public IDictionary<BLBaseGUID, string> PokerGameTypesDictionary => GetGameTypesDictionary(GameMetaType.Poker);


        public IDictionary<BLBaseGUID, string> ChinesePokerGameTypesDictionary => GetGameTypesDictionary(GameMetaType.ChinesePoker);


        public IDictionary<BLBaseGUID, string> RummyGameTypesDictionary => GetGameTypesDictionary(GameMetaType.Rummy);


        public IDictionary<BLBaseGUID, string> CasinoGameTypesDictionary => GetGameTypesDictionary(GameMetaType.Casino);


        public IDictionary<BLBaseGUID, string> BbjGameTypes { get; }

        /// <summary>
        /// Checks the derived game type table rather than GameMetaTypesDictionary. A meta type can
        /// be known yet have no games, and then it has no entry here and this method throws.
        /// </summary>
        public IDictionary<BLBaseGUID, string> GetGameTypesDictionary(GameMetaType gameMetaType)
        {
            if (!gameTypesByGameMetaTypesDictionary.ContainsKey(gameMetaType))
            {
                throw new TorsatraException($"Unknown gameMetaType: {gameMetaType}");
            }
            return gameTypesByGameMetaTypesDictionary[gameMetaType];
        }

        /// <summary>
        /// Merges the per-meta-type maps into one. A game type GUID used by games of two different
        /// meta types makes Add throw ArgumentException.
        /// </summary>
        public IDictionary<BLBaseGUID, string> GetGameTypesDictionary()
        {
            IDictionary<BLBaseGUID, string> gameTypesDictionary = new Dictionary<BLBaseGUID, string>();
            foreach (KeyValuePair<GameMetaType, IDictionary<BLBaseGUID, string>> gameMetaType in gameTypesByGameMetaTypesDictionary)
            {
                foreach (KeyValuePair<BLBaseGUID, string> item in gameMetaType.Value)
                {
                    gameTypesDictionary.Add(item);
                }
            }
            return gameTypesDictionary;
        }

        public IDictionary<string, ICollection<string>> GetRemoteSystemCasinoGames()
        {
            // Includes only systems that have at least one casino game, keyed by system Name, with
            // the captions of that system's casino games as values. Two such systems sharing a
            // Name make ToDictionary throw.
            return RemoteSystemGamesDictionary.Values.Where(system => system.Games.Values.Any(game => game.Casino)).ToDictionary(system => system.Name, system => (ICollection<string>)system.Games.Values.Where(game => game.Casino).Select(game => game.Caption).ToList());
        }

        /// <summary>
        /// Filled once by InitGameTypes in the constructor and only read afterwards; it is read by
        /// GetGameTypesDictionary and the game type shortcut properties.
        /// </summary>
        private readonly IDictionary<GameMetaType, IDictionary<BLBaseGUID, string>> gameTypesByGameMetaTypesDictionary;

        public IDictionary<BLBaseGUID, BLGameGroupCategory> GameFilterCategories { get; }
    }
}
