/*
 * Creates the details editor view model for each mission type and wires in the access-rule
 * selectors, filters and services it needs. The constructor resolves session data and dictionaries
 * for one server, then each CreateMissionDetailsViewModel call builds a new editor from small
 * helper methods. Tables, tournaments and casino games each get one lazily created
 * AccessRuleItemsFactory, reused by every selector of that kind made through this factory.
 * Navigation services, selectors and validators are built new on each call. An unknown mission
 * type throws ArgumentOutOfRangeException.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.AccumulateWinnings.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.GetWinningStreak.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlaceBets.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlayRounds.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnCompPoints.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnLevel.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EnterLobby.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.ExchangeCompPoints.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.GenerateRake.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.BluffAtCashTables.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GetSpecificCombination.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GoAllInAtCashTables.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.PlayHands.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.WinHandsAgainstCombination.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.KickPlayers.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.View;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using DevExpress.Mvvm;
using System;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View
{
    class MissionDetailsViewModelsFactory
    {
        /// <summary>
        /// Server this factory is bound to; it is used for the navigation services, the contest
        /// setting repository and the features service.
        /// </summary>
        private readonly IServer server;
        private readonly BLSessionData sessionData;
        private readonly ServerDictionaries serverDictionaries;
        private readonly Messenger messenger;

        /// <summary>
        /// One items factory per access-rule category. Lazy defers creation until a selector of
        /// that category is first built, and later selectors reuse the same instance.
        /// </summary>
        private readonly Lazy<AccessRuleItemsFactory> tableAccessRuleItemsFactory;
        private readonly Lazy<AccessRuleItemsFactory> tournamentsAccessRuleItemsFactory;
        private readonly Lazy<AccessRuleItemsFactory> casinoAccessRuleItemsFactory;

        public MissionDetailsViewModelsFactory( IServer server, Messenger messenger )
        {
            this.server = server;
            // Session data and dictionaries are looked up once from the shared caches for this
            // server and passed to every editor made here.
            sessionData = SessionDataCache.Instance[server];
            serverDictionaries = AllDictionaries.Instance.GetDictionaries( server );

            tableAccessRuleItemsFactory = CreateAccessRuleItemsFactory();
            tournamentsAccessRuleItemsFactory = CreateAccessRuleItemsFactory();
            casinoAccessRuleItemsFactory = CreateAccessRuleItemsFactory();
            // messenger is assigned after the Lazy fields, which causes no problem because it is
            // read only when a selector is built, after the constructor returns.
            this.messenger = messenger;
        }

        private static Lazy<AccessRuleItemsFactory> CreateAccessRuleItemsFactory()
        {
            // Only the construction is deferred; the three Lazy instances share nothing, and each
            // uses the default thread-safe Lazy mode.
            return new Lazy<AccessRuleItemsFactory>( () => {
                return new AccessRuleItemsFactory();
            } );
        }

        /// <summary>
        /// Access-area ids come from the server constants in the session data, so each navigation
        /// service is scoped to the area the server defines.
        /// </summary>
        private BLUserAccessAreas UserAccessAreas => sessionData.Constants.UserAccessAreas;

        private OtherAccessRuleNavigationService CreateCasinoAccessRuleNavigationService()
        {
            return CreateAccessRuleNavigationService( UserAccessAreas.ContestsCasinoGamesFilter );
        }

        private OtherAccessRuleNavigationService CreateTournamentAccessRuleNavigationService()
        {
            return CreateAccessRuleNavigationService( UserAccessAreas.ContestsTournamentsFilter );
        }

        private OtherAccessRuleNavigationService CreateTableAccessRuleNavigationService()
        {
            return CreateAccessRuleNavigationService( UserAccessAreas.ContestsTablesFilter );
        }

        /// <summary>
        /// Each navigation service is limited to a single access area, passed as a one-element
        /// array; the third argument is null.
        /// </summary>
        private OtherAccessRuleNavigationService CreateAccessRuleNavigationService( BLBaseGUID accessRuleType )
        {
            return new OtherAccessRuleNavigationService( server, new[] { accessRuleType }, null );
        }

        /// <summary>
        /// General-mission selectors use their own view model type and, unlike the selectors below,
        /// do not set AllowNullItem.
        /// </summary>
        private GeneralMissionAccessRuleSingleSelectionViewModel CreateGeneralTableAccessRuleViewModel()
        {
            return new GeneralMissionAccessRuleSingleSelectionViewModel( tableAccessRuleItemsFactory.Value, CreateTableAccessRuleNavigationService(), messenger );
        }

        private GeneralMissionAccessRuleSingleSelectionViewModel CreateGeneralTournamentAccessRuleViewModel()
        {
            return new GeneralMissionAccessRuleSingleSelectionViewModel( tournamentsAccessRuleItemsFactory.Value, CreateTournamentAccessRuleNavigationService(), messenger );
        }

        private PokerTablesFilterViewModel GetTablesFilterViewModel()
        {
            // The tables selector sets AllowNullItem and is wrapped in a
            // PokerTablesFilterViewModel; each call builds a new selector over the shared tables
            // items factory.
            return new PokerTablesFilterViewModel( new AccessRuleSingleSelectionViewModel( tableAccessRuleItemsFactory.Value, CreateTableAccessRuleNavigationService(), messenger ) { AllowNullItem = true } );
        }

        private AccessRuleSingleSelectionViewModel CreateTournamentAccessRuleViewModel()
        {
            // Tournament and casino selectors follow the tables selector's pattern: a shared items
            // factory, a new navigation service and AllowNullItem set.
            return new AccessRuleSingleSelectionViewModel( tournamentsAccessRuleItemsFactory.Value, CreateTournamentAccessRuleNavigationService(), messenger ) { AllowNullItem = true };
        }

        private AccessRuleSingleSelectionViewModel CreateCasinoAccessRuleViewModel()
        {
            return new AccessRuleSingleSelectionViewModel( casinoAccessRuleItemsFactory.Value, CreateCasinoAccessRuleNavigationService(), messenger ) { AllowNullItem = true };
        }

        private SCLPocketCardsValidator GetSclPocketCardsValidator()
        {
            // Each validator gets its own ContestSettingRepository over the same server.
            return new SCLPocketCardsValidator( new ContestSettingRepository( server ) );
        }

        private CardsCombinationViewModel GetCardsCombinationViewModel()
        {
            // Each combination editor gets its own validator instance.
            return new CardsCombinationViewModel( GetSclPocketCardsValidator() );
        }

        #region Public Methods

        public IMissionDetailsViewModel CreateMissionDetailsViewModel( MissionType missionType )
        {
            // Every case returns a new editor; editors share only the lazily created items
            // factories, the session data and the dictionaries.
            switch( missionType )
            {
                // General missions that span both tables and tournaments get one general selector
                // of each kind.
                case MissionType.GenerateRake:        return new GenerateRakeMissionDetailsViewModel( CreateGeneralTableAccessRuleViewModel(), CreateGeneralTournamentAccessRuleViewModel(), sessionData );
                case MissionType.EarnCompPoints:      return new EarnCompPointsMissionDetailsViewModel( CreateGeneralTableAccessRuleViewModel(), CreateGeneralTournamentAccessRuleViewModel() );
                case MissionType.ExchangeCompPoints:  return new ExchangeCompPointsMissionDetailsViewModel( new FeaturesService( server ) );
                case MissionType.EarnCpLevel:         return new EarnLevelMissionDetailsViewModel();
                case MissionType.EnterLobby:          return new EnterLobbyMissionDetailsViewModel( sessionData, serverDictionaries );
                case MissionType.PlayHands:           return new PlayHandsMissionViewModel( GetTablesFilterViewModel() );

                // The two combination missions take a cards-combination editor with its own
                // pocket-cards validator. The specific-combination mission wraps that editor in a
                // betting-round view model, and both missions also get a tables filter.
                case MissionType.GetSpecificCombination:    return new GetSpecificCombinationMissionDetailsViewModel( new CardsCombinationBettingRoundViewModel( GetCardsCombinationViewModel() ), GetTablesFilterViewModel(), sessionData );
                case MissionType.WinHandsAgainstCombination:return new WinHandsAgainstCombinationMissionDetailsViewModel( GetCardsCombinationViewModel(), GetTablesFilterViewModel(), sessionData );
                case MissionType.GoAllInAtCashTables:       return new GoAllInAtCashTablesMissionDetailsViewModel( GetTablesFilterViewModel() );
                case MissionType.BluffAtCashTables:         return new BluffAtCashTablesMissionDetailsViewModel( GetTablesFilterViewModel() );

                // Tournament missions take a tournaments selector with AllowNullItem set;
                // PlayTournaments also needs the session data and dictionaries to fill its
                // player-must list.
                case MissionType.KickPlayers:       return new KickPlayersMissionDetailsViewModel( CreateTournamentAccessRuleViewModel() );
                case MissionType.PlayTournaments:   return new PlayTournamentsMissionDetailsViewModel( CreateTournamentAccessRuleViewModel(), sessionData, serverDictionaries );

                // Each casino-game mission gets a new minimum-deposit limit view model and a
                // casino-games selector.
                case MissionType.PlayRoundsInCasinoGames: return new PlayRoundsMissionDetailsViewModel( new MinDepositLimitViewModel(), CreateCasinoAccessRuleViewModel() );
                case MissionType.PlaceBetsInCasinoGames:  return new PlaceBetsDetailsDetailsViewModel( new MinDepositLimitViewModel(), CreateCasinoAccessRuleViewModel(), sessionData );
                case MissionType.AccumulateWinningsInCasinoGames: return new AccumulateWinningsMissionDetailsViewModel( new MinDepositLimitViewModel(), CreateCasinoAccessRuleViewModel(), sessionData );
                case MissionType.GetWinningStreakInCasinoGames:   return new GetWinningStreakMissionDetailsViewModel( new MinDepositLimitViewModel(), CreateCasinoAccessRuleViewModel() );

                // Any MissionType value without a case, including an undefined value cast to the
                // enum, throws here.
                default: throw new ArgumentOutOfRangeException( nameof( missionType ) );
            }
        }
        #endregion Public Methods
    }
}
