/*
 * Opens a window for creating, editing, viewing or cloning a poker table-group setting on one
 * server. The constructor reads the server's session data, games configuration and constants from
 * SessionDataCache once. Each public action calls Show, which builds a new set of services,
 * repositories and section view models, shows the window, and returns the root view model. The
 * action then calls the matching mode method on it, so the mode is applied only after the window
 * is already displayed. Every view model in one window shares a single Messenger, and a new one is
 * created per window.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Ante;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Cap;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Restraddle;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.RunItTwice;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Straddle;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Restrictions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    class PokerTableGroupActionLogic
    {
        /// <summary>
        /// These three values are resolved from SessionDataCache in the constructor and reused by
        /// every window this instance opens, so session data that changes later is not picked up.
        /// </summary>
        private readonly BLConstants constants;
        private readonly BLGamesConfig gamesConfig;
        private readonly IServer server;
        private readonly BLSessionData sessionData;

        /// <summary>
        /// SessionDataCache must already hold an entry for this server; its games configuration and
        /// constants feed nearly every service that Show builds.
        /// </summary>
        public PokerTableGroupActionLogic(IServer server)
        {
            sessionData = SessionDataCache.Instance[server];
            gamesConfig = sessionData.GamesConfig;
            constants = SessionDataCache.Instance[server].Constants;
            this.server = server;
        }

        /// <summary>
        /// isBoostMode is passed unchanged to the new view model's Create.
        /// </summary>
        public void Create(bool isBoostMode = false)
        {
            Show().Create(isBoostMode);
        }

        /// <summary>
        /// Each call builds a separate window and view model, so opening the same id twice gives
        /// two independent windows that do not share state.
        /// </summary>
        public void Edit(BLBaseGUID tableSettingId)
        {
            Show().Edit(tableSettingId);
        }

        public void View(BLBaseGUID tableSettingId)
        {
            Show().View(tableSettingId);
        }

        public void Clone(BLBaseGUID tableSettingId)
        {
            Show().Clone(tableSettingId);
        }

        /// <summary>
        /// Construction order matters only where one object is an argument to another, such as
        /// gameConfig before the run-it-twice and BBJ view models, or the option view models before
        /// the game and options pages.
        /// </summary>
        private PokerTableGroupViewModel Show()
        {
            // This one instance goes to the game service, the table group service, the BBJ option,
            // the game, restrictions and general view models, so they all read the same feature
            // flags.
            var categoriesFeatureManagerService = new TableGroupFeatureManagerService(server);

            // AvailableGameMetaTypes holds only Poker, so the game choices in this window are
            // limited to poker meta types. PokerGameTypes is given both as a constructor argument
            // and as a property initializer, and both use the same constants value.
            var gameConfig =
                new GameService(server, categoriesFeatureManagerService, gamesConfig.PokerGamesDictionary, constants.PokerGameTypes, constants.ClubGameTypes)
                {
                    FantasyTypes = constants.OfcFantasyTypes,
                    ScoringTypes = constants.OfcScoringTypes,
                    RoyaltyTypes = constants.OfcRoyaltyTypes,
                    GamesConfig = sessionData.GamesConfig,
                    PokerGameTypes = constants.PokerGameTypes,
                    GamesConfigOptions = constants.GamesConfigOptions,
                    GetWalletTypeFunc = sessionData.GetWalletType,
                    DefaultWalletId = sessionData.DefaultWalletType.Guid,
                    CashPocketType = PocketType.Cash,
                    AvailableGameMetaTypes = new System.Collections.Generic.List<GameMetaType>{ GameMetaType.Poker }
                };

            var gameCategoriesService =
                new Common.PokerGameCategoriesService(
                    sessionData.GamesConfig,
                    constants.GameFilterCategories,
                    constants.ClubGameTypes);

            var ruleTypes = constants.UserAccessAreas;
            // The same two access areas scope both the rule picker and the player access rules
            // service, so the rules a user can pick match the rules that are loaded.
            var ruleTypeEntities = new[] { ruleTypes.SingleGame, ruleTypes.PrivateClubGames };

            var bbjNavigationService = new BadBeatJackpotNavigationService(server);

            var accessRuleNavigation =
                new PlayerAccessRuleNavigationService(
                    server,
                    ruleTypeEntities);

            var restrictionsAccessRulesService =
                new AccessRulesService(
                    server,
                    constants.UserTypes.Player,
                    ruleTypeEntities);

            // Validates passwords against the local password mask; the restrictions page and the
            // password option receive the same instance.
            var passwordService = new PasswordService(Base.LocalValidityMasks.Password.RegExpMask);

            var rakeStructureRepository = new Settings.RakeStructure.RakeStructureRepository(server);

            var jackpotService = new JackpotService(server, sessionData.GamesConfig, constants.JackpotStatus, constants.JackpotType);

            var restrictionsService = new RestrictionsService(server);

            var tagsRepository = new UsedTagsRepository(server);

            var repository = new PokerTableGroupRepository(server);

            // Shared by the table group service and the game view model, so both read timeouts
            // through one repository.
            var timeoutsRepository = new Settings.Timeouts.TimeoutsSettingsRepository(server);

            var service = new PokerTableGroupService(
                categoriesFeatureManagerService,
                restrictionsAccessRulesService,
                tagsRepository,
                rakeStructureRepository,
                repository,
                timeoutsRepository,
                server);

            // Messages sent on this instance reach only view models created in the same Show call.
            // Two open windows therefore never receive each other's messages.
            var messenger = new Messenger();

            // The three strings are the titles for the create, edit and view rake structure
            // windows. AllowNullItem lets the selection stay empty.
            var rakeStructure = new RakeStructureSingleSelectionViewModel(
                new RakeStructureNavigationService(
                    server,
                    "Create poker rake structure",
                    "Edit poker rake structure",
                    "View poker rake structure"))
            {
                AllowNullItem = true
            };

            var blindPositionGameService = new BlindPositionGameService(server);

            var additionalOptionsTooltipBuilder = new AdditionalOptionsTooltipBuilder(gamesConfig.GetGameTypesDictionary());

            // Depends on gameConfig built above, because the game types that allow run-it-twice
            // come from the game service.
            var runItTwiceAdditionalViewModel = new RunItTwiceAdditionalViewModel(messenger, additionalOptionsTooltipBuilder, gameConfig.RunItTwiceGameTypes);

            var badBeatJackpotAdditionalViewModel = new BadBeatJackpotAdditionalViewModel(messenger, categoriesFeatureManagerService, jackpotService, gameConfig, bbjNavigationService);

            var passwordAdditionalViewModel = new PasswordAdditionalViewModel(messenger, passwordService);

            var anteAdditionalViewModel = new AnteAdditionalViewModel(messenger);

            var straddleAdditionalViewModel = new StraddleAdditionalViewModel(messenger);

            var restraddleAdditionalViewModel = new RestraddleAdditionalViewModel(messenger);

            var capAdditionalViewModel = new CapAdditionalViewModel(messenger);

            var flipoutAdditionalViewModel = new View.AdditionalOptions.Flipout.FlipoutViewModel(messenger);

            var allInOrFoldAdditionalViewModel = new View.AdditionalOptions.AllInOrFold.AllInOrFoldViewModel(messenger);
            
            var bombPotViewModel = new View.AdditionalOptions.BombPot.BombPotViewModel(messenger);

            // The game page collects per-game options: blinds, ante, straddle, restraddle,
            // run-it-twice, cap, flipout, all-in-or-fold and bomb pot. It also receives the rake
            // structure selector and the timeouts repository.
            var game = new GameViewModel(
                messenger,
                sessionData.ServerFormatProvider,
                categoriesFeatureManagerService,
                gameCategoriesService,
                rakeStructure,
                gameConfig,
                blindPositionGameService,
                anteAdditionalViewModel,
                straddleAdditionalViewModel,
                restraddleAdditionalViewModel,
                runItTwiceAdditionalViewModel,
                capAdditionalViewModel,
                timeoutsRepository,
                flipoutAdditionalViewModel,
                allInOrFoldAdditionalViewModel,
                bombPotViewModel);

            var restrictions = new RestrictionsViewModel(messenger, categoriesFeatureManagerService, accessRuleNavigation, passwordService, restrictionsService, passwordAdditionalViewModel);
            
            var general = new GeneralViewModel(sessionData.Languages, sessionData.Options.DefaultLanguageCode, categoriesFeatureManagerService);

            var anonymousAdditionalViewModel = new View.AdditionalOptions.Anonymous.AnonymousAdditionalViewModel(messenger);
            
            var disconnectionAdditionalViewModel = new View.AdditionalOptions.Disconnection.DisconnectionAdditionalViewModel(messenger);

            var allInCashoutAdditionalViewModel =
                new View.AdditionalOptions.AllInCashout.AllInCashoutAdditionalViewModel(messenger, categoriesFeatureManagerService.AllInCashoutFeatureEnabled);
            
            // The BBJ, anonymous, disconnection and all-in cashout view models placed on this page
            // are the same instances passed to the root view model below, so changes made on the
            // page are visible to the root.
            var additionalOptions = new View.Additional.OptionsViewModel(
                messenger, 
                badBeatJackpotAdditionalViewModel, 
                anonymousAdditionalViewModel,
                disconnectionAdditionalViewModel,
                allInCashoutAdditionalViewModel);

            var creation = new View.Creation.CreationViewModel();

            // The root view model receives the service for loading and saving, the section pages,
            // and direct references to several option view models that also appear inside those
            // pages.
            var vm = new PokerTableGroupViewModel(
                messenger,
                service,
                    gameConfig,
                    badBeatJackpotAdditionalViewModel,
                    game,
                    restrictions,
                    general, 
                    anonymousAdditionalViewModel, 
                    disconnectionAdditionalViewModel, 
                    additionalOptions,
                    creation,
                    allInCashoutAdditionalViewModel);

            var window = new PokerTableGroupWindow(vm);

            // The window is shown before the caller's Create, Edit, View or Clone call reaches the
            // returned view model.
            window.Show();

            return vm;
        }
    }
}
