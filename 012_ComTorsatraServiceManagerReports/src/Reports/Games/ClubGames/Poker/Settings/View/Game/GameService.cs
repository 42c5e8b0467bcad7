/*
 * Holds the game data and lookups behind the poker table-group settings view. The constructor
 * fills fixed lists of club game types allowed for straddle/restraddle, run-it-twice and all-in
 * cashout, and collects the names of limit games. The Set...GamesService methods install a
 * GamesFinder, which WalletChanged uses for Poker to resolve a game name for a wallet.
 * CalcDefaultAnte derives an ante from a low stake. Several settable properties must be assigned
 * first: SetChinesePokerGamesService adds to AvailableGameMetaTypes and reads ScoringTypes,
 * RoyaltyTypes and FantasyTypes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game
{
    internal class GameService
    {
        /// <summary>
        /// Read only in SetChinesePokerGamesService, to supply the scoring and royalties feature
        /// flags.
        /// </summary>
        private readonly TableGroupFeatureManagerService featureManagerService;

        public GameService(IServer server, TableGroupFeatureManagerService featureManagerService,
            IDictionary<String, BLBaseGame> pokerGamesDictionary, BLPokerGameTypes pokerGameTypes,
            BLClubGameTypes clubGameTypes)
        {
            this.featureManagerService = featureManagerService;
            Server = server;
            ClubGameTypes = clubGameTypes;
            LimitGameNames = new List<string>();
            // The lists below are built from ClubGameTypes, so it has to be assigned before them.
            StraddleRestraddleGameTypes = new List<BLBaseGUID>
            {
                ClubGameTypes.TexasHoldem,
                ClubGameTypes.Omaha,
                ClubGameTypes.Omaha5Card,
                ClubGameTypes.Omaha6Card,
                ClubGameTypes.Omaha6Plus,
                ClubGameTypes.Texas6Plus,
                ClubGameTypes.Omaha7Card,
                ClubGameTypes.ReverseHoldem,
                ClubGameTypes.OmahaHighLow,
                ClubGameTypes.Omaha5CardHighLow, 
                ClubGameTypes.Omaha6CardHighLow, 
                ClubGameTypes.Omaha7CardHighLow
            };
            // A subset of the straddle list, without ReverseHoldem and the HighLow variants.
            RunItTwiceGameTypes = new[]
            {
                ClubGameTypes.TexasHoldem,
                ClubGameTypes.Omaha,
                ClubGameTypes.Omaha5Card,
                ClubGameTypes.Omaha6Card,
                ClubGameTypes.Omaha6Plus,
                ClubGameTypes.Texas6Plus,
                ClubGameTypes.Omaha7Card
            };

            // Unlike the other two lists, this one includes Poker3X4; it also leaves out the
            // HighLow variants.
            AllInCashoutGameTypes = new[]
            {
                ClubGameTypes.TexasHoldem,
                ClubGameTypes.Texas6Plus,
                ClubGameTypes.ReverseHoldem,
                ClubGameTypes.Poker3X4,
                ClubGameTypes.Omaha, ClubGameTypes.Omaha5Card, ClubGameTypes.Omaha6Card, ClubGameTypes.Omaha7Card,
                ClubGameTypes.Omaha6Plus
            };

            foreach (var gameElement in pokerGamesDictionary)
            {
                // Every value is cast to BLPokerGame, so a value of any other BLBaseGame type
                // throws InvalidCastException; keys whose game type equals Limit are collected in
                // dictionary enumeration order.
                if (((BLPokerGame)gameElement.Value).PokerGameType.Equals(pokerGameTypes.Limit))
                {
                    LimitGameNames.Add(gameElement.Key);
                }
            }

            WebDocPageUrl = new WebDocPageUrl(server.Url);
        }

        public IServer Server { get; }

        public List<string> LimitGameNames { get; }
        public ICollection<BLBaseGUID> RunItTwiceGameTypes { get; }
        public IReadOnlyList<BLBaseGUID> AllInCashoutGameTypes { get; }
        public List<BLBaseGUID> StraddleRestraddleGameTypes { get; }
        public BLGamesConfig GamesConfig { get; set; }
        public BLClubGameTypes ClubGameTypes { get; }
        public BLPokerGameTypes PokerGameTypes { get; set; }
        /// <summary>
        /// Must hold a mutable collection before SetChinesePokerGamesService runs, since that
        /// method adds to it.
        /// </summary>
        public ICollection<GameMetaType> AvailableGameMetaTypes { get; set; }
        public BLGamesConfigOptions GamesConfigOptions { get; set; }
        public Func<BLBaseGUID, BLWalletType> GetWalletTypeFunc { get; set; }
        public BLBaseGUID DefaultWalletId { get; set; }
        public PocketType? CashPocketType { get; set; }
        public PokerGamesFinder GamesFinder { get; set; }
        public ChinesePokerGameParametersBean ChinesePokerGameParametersBean { get; set; }
        public BLOfcScoringTypes ScoringTypes { get; set; }
        public BLOfcRoyaltyTypes RoyaltyTypes { get; set; }
        public BLOfcFantasyTypes FantasyTypes { get; set; }

        public WebDocPageUrl WebDocPageUrl { get; }

        public void SetChinesePokerGamesService()
        {
            // Both Set...GamesService methods overwrite GamesFinder, so the one called last
            // decides which finder WalletChanged uses for Poker.
            var pokerChineseGamesService = new PokerChineseGamesService(Server);
            GamesFinder = new PokerGamesFinder(pokerChineseGamesService, WalletAttributes.Games, Server);
            // ChinesePoker is offered only if the service lists at least one game of that meta
            // type; otherwise AvailableGameMetaTypes and ChinesePokerGameParametersBean stay as
            // they were.
            var anyChinesePokerGame = pokerChineseGamesService.GetAllGames()
                .Any(game => game.GameMetaType == GameMetaType.ChinesePoker);
            if (anyChinesePokerGame)
            {
                this.AvailableGameMetaTypes.Add(GameMetaType.ChinesePoker);
                var dictionaries = AllDictionaries.Instance.GetDictionaries(this.Server);
                // Takes the scoring, royalty and fantasy type objects held at this moment;
                // reassigning those properties later does not update the bean.
                this.ChinesePokerGameParametersBean = new ChinesePokerGameParametersBean
                {
                    ScoringTypes = this.ScoringTypes,
                    RoyaltyTypesDictionary = dictionaries.GetDictionary("DYID_OFC_ROYALTY"),
                    RoyaltyTypes = this.RoyaltyTypes,
                    FantasyTypesDictionary = dictionaries.GetDictionary("DYID_OFC_FANTASY_TYPE"),
                    FantasyTypes = this.FantasyTypes,
                    ScoringAvailable = featureManagerService.ScoringFeatureEnabled,
                    RoyaltiesAvailable = featureManagerService.RoyaltiesFeatureEnabled,
                };
            }
        }

        public void SetBoostPokerGamesService()
        {
            var boostPokerGamesService = new BoostPokerGamesService(Server);
            GamesFinder = new PokerGamesFinder(boostPokerGamesService, WalletAttributes.Games, Server);
        }

        /// <summary>
        /// Poker3X4 returns the low stake itself. Americana, HoldemBlackjack and Seka take half of
        /// it, floored to cents, minimum 0.01: 1.25 gives 62.5, floored to 62, so 0.62, and 0.01
        /// gives 0 and is raised to 0.01. Mixed, Razz and the Stud types take a fifth of it: 2.37
        /// gives 47.4, floored to 47, so 0.47.
        /// </summary>
        public decimal CalcDefaultAnte(BLPokerGame selectedGame, decimal lowStake)
        {
            BLClubGameTypes gameTypes = ClubGameTypes;
            BLBaseGUID gameType = selectedGame.GameType;
            if (gameType.Equals(gameTypes.Poker3X4))
            {
                return lowStake;
            }

            if (gameType.Equals(gameTypes.Americana) || gameType.Equals(gameTypes.HoldemBlackjack) ||
                gameType.Equals(gameTypes.Seka))
            {
                return Math.Max(0.01m, Math.Floor(50 * lowStake) / 100);
            }

            if (gameType.Equals(gameTypes.Mixed) ||
                gameType.Equals(gameTypes.Razz) ||
                gameType.Equals(gameTypes.Stud7Card) ||
                gameType.Equals(gameTypes.Stud7CardHighLow))
            {
                return Math.Max(0.01m, Math.Floor(20 * lowStake) / 100);
            }

            // Any other game type has no default ante, so this must be called only for the types
            // listed above.
            throw new TorsatraException("There are no default ante for " + selectedGame);
        }

        /// <summary>
        /// Given a previous game name, it asks the finder for that game's name under the new
        /// wallet; otherwise it takes the name of the wallet's default game. Poker uses the
        /// installed GamesFinder, ChinesePoker builds a fresh finder on each call, and any other
        /// meta type throws.
        /// </summary>
        public string WalletChanged(GameMetaType gameMetaType, BLBaseGUID walletId, string prevGameName)
        {
            string selectableGameName;
            switch (gameMetaType)
            {
                case GameMetaType.Poker:
                    selectableGameName = prevGameName != null
                        ? this.GamesFinder.GetGameName(walletId, gameName: prevGameName)
                        : this.GamesFinder.GetDefaultGame(walletId).Name;
                    break;

                case GameMetaType.ChinesePoker:
                    var chinesePokerGamesFinder = new ChinesePokerGamesFinder(
                        new ChinesePokerGamesService(this.Server),
                        WalletAttributes.Games,
                        this.Server);
                    selectableGameName = prevGameName != null
                        ? chinesePokerGamesFinder.GetGameName(walletId, gameName: prevGameName)
                        : chinesePokerGamesFinder.GetDefaultGame(walletId).Name;
                    break;

                default:
                    throw new TorsatraException($"Unsupported tournament type: {gameMetaType}");
            }

            return selectableGameName;
        }
    }
}
