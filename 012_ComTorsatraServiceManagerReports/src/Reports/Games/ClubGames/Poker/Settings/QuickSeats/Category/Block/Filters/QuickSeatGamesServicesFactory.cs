/*
 * Chooses and assembles the QuickSeatGamesService for each quick-seat block type. Wizard and
 * smart-tile variants of a family share one builder. Each builder creates one games service and
 * passes that same instance to the finder and to the grouped-games service, so all of them read
 * one game source. Poker-based families use poker game categories, while the Chinese and rummy
 * families use the generic categories service. Each call builds new service instances; only the
 * server, the session data and the wallet attribute are kept.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters
{
    internal class QuickSeatGamesServicesFactory
    {
        private readonly IServer server;
        private readonly BLSessionData sessionData;
        /// <summary>
        /// Always WalletAttributes.Games, and passed to every finder this factory creates.
        /// </summary>
        private readonly WalletAttributes walletAttribute;

        public QuickSeatGamesServicesFactory(IServer server)
        {
            this.server = server;
            sessionData = SessionDataCache.Instance[server];
            walletAttribute = WalletAttributes.Games;
        }

        /// <summary>
        /// Any type not listed, DirectLink included, throws ArgumentOutOfRangeException, so block
        /// types without game filters must not reach this method.
        /// </summary>
        public QuickSeatGamesService GetGameService(QuickSeatBlockType quickSeatBlockType) => quickSeatBlockType switch
        {
            QuickSeatBlockType.PokerTablesWizard or QuickSeatBlockType.PokerTablesSmartTile => GetPokerTablesQuickSeatGamesService(),
            QuickSeatBlockType.PokerBoostWizard or QuickSeatBlockType.PokerBoostSmartTile => GetPokerBoostQuickSeatGamesService(),
            QuickSeatBlockType.ChineseTablesWizard or QuickSeatBlockType.ChineseTablesSmartTile => GetChineseTablesQuickSeatGamesService(),
            QuickSeatBlockType.RummyTablesWizard or QuickSeatBlockType.RummyTablesSmartTile => GetRummyTablesQuickSeatGamesService(),
            QuickSeatBlockType.TableList => GetTableListQuickSeatGamesService(),
            QuickSeatBlockType.TournamentList => GetTournamentQuickSeatGamesService(),
            QuickSeatBlockType.WindfallList or QuickSeatBlockType.WindfallsSmartTile => GetWindfallQuickSeatGamesService(),
            _ => throw new ArgumentOutOfRangeException(nameof(quickSeatBlockType)),
        };

        private QuickSeatGamesService GetPokerTablesQuickSeatGamesService()
        {
            var pokerGamesService = new PokerGamesService(server);
            return new QuickSeatGamesService(pokerGamesService,
                new PokerGamesFinder(pokerGamesService, walletAttribute, server),
                new GroupedGamesService(pokerGamesService, this.GetPokerGameCategoriesService()),
                new PokerTableAttributesService(server),
                server
                );
        }

        private QuickSeatGamesService GetPokerBoostQuickSeatGamesService()
        {
            var boostPokerGamesService = new BoostPokerGamesService(server);
            return new QuickSeatGamesService(boostPokerGamesService,
                new PokerGamesFinder(boostPokerGamesService, walletAttribute, server),
                new GroupedGamesService(boostPokerGamesService, this.GetPokerGameCategoriesService()),
                new PokerTableAttributesService(server),
                server
                );
        }

        private QuickSeatGamesService GetChineseTablesQuickSeatGamesService()
        {
            // Uses the ChinesePoker finder and the generic categories service, not the poker ones.
            var chinesePokerGamesService = new ChinesePokerGamesService(server);
            return new QuickSeatGamesService(chinesePokerGamesService,
                new ChinesePokerGamesFinder(chinesePokerGamesService, walletAttribute, server),
                new GroupedGamesService(chinesePokerGamesService, this.GetGameCategoriesService()),
                new ChinesePokerAttributesService(server),
                server
                );
        }

        private QuickSeatGamesService GetRummyTablesQuickSeatGamesService()
        {
            var rummyGamesService = new RummyGamesService(server);
            return new QuickSeatGamesService(rummyGamesService,
                new RummyGamesFinder(rummyGamesService, walletAttribute, server),
                new GroupedGamesService(rummyGamesService, this.GetGameCategoriesService()),
                null,
                server
                );
        }

        private QuickSeatGamesService GetTournamentQuickSeatGamesService()
        {
            var pokerChineseTournamentGamesService = new PokerChineseTournamentGamesService(server);
            // The tournament games service is paired with the poker finder, poker categories and
            // tournament attribute names.
            return new QuickSeatGamesService(pokerChineseTournamentGamesService,
                new PokerGamesFinder(pokerChineseTournamentGamesService, walletAttribute, server),
                new GroupedGamesService(pokerChineseTournamentGamesService, this.GetPokerGameCategoriesService()),
                new PokerTournamentAttributesService(server),
                server
                );
        }

        private QuickSeatGamesService GetWindfallQuickSeatGamesService()
        {
            var pokerWindfallGamesService = new PokerWindfallGamesService(server);
            return new QuickSeatGamesService(pokerWindfallGamesService,
                new PokerGamesFinder(pokerWindfallGamesService, walletAttribute, server),
                new GroupedGamesService(pokerWindfallGamesService, this.GetPokerGameCategoriesService()),
                new PokerWindfallAttributesService(server),
                server
                );
        }

        private QuickSeatGamesService GetTableListQuickSeatGamesService()
        {
            var clubGamesService = new ClubGamesService(server);
            // The table list uses the club games service with PokerChineseTableAttributesService
            // for its attribute names.
            return new QuickSeatGamesService(clubGamesService,
                new PokerGamesFinder(clubGamesService, walletAttribute, server),
                new GroupedGamesService(clubGamesService, this.GetPokerGameCategoriesService()),
                new PokerChineseTableAttributesService(server),
                server
                );
        }

        /// <summary>
        /// Built from the session's games config, filter categories and club game types; a new
        /// instance is created on each call.
        /// </summary>
        private PokerGameCategoriesService GetPokerGameCategoriesService() => new PokerGameCategoriesService(
            sessionData.GamesConfig,
            sessionData.Constants.GameFilterCategories,
            sessionData.Constants.ClubGameTypes
            );

        /// <summary>
        /// Takes only the games config; used by the Chinese and rummy builders.
        /// </summary>
        private Com.Torsatra.ServiceManager.Reports.Common.Games.GameCategoriesService GetGameCategoriesService()
            => new Com.Torsatra.ServiceManager.Reports.Common.Games.GameCategoriesService(sessionData.GamesConfig);
    }
}
