/*
 * Describes the Server Explorer tab: its id and two names, a root report, a folder tree of report
 * descriptors, and three action lists for the top, middle and bottom of the action panel. Every
 * property getter here builds new objects on each read, so the class holds no fields and no state
 * is shared between calls or between readers. Only TopActionTree mixes in the base class list,
 * placing the inherited actions between its own. ServerSummaryInfoDescriptor is the root report:
 * it has no loading method id and a hidden filter, is shown as a card, and names EditServerAction
 * as its default action type.
 */
#region Using

using System.Collections.Generic;

using Com.Torsatra.ServiceManager.Reports.Common.Server;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction;
using Com.Torsatra.ServiceManager.Reports.Diagnostics; 
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Temporary;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.ReserveAll;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.PayoutTables;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.UnpauseAll;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Import;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.ChatChannels;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Import;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.CreateStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GeoIP;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Authorization;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.CheckAccess;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions.ManagePlayerPermissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Import;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.PersonalInfo;


using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AdministratorControl;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Jackpots;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.GameActivitySimulator;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayersChat;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Shop;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Comppoints;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PrepaidCards;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Accounting;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AgentControl;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AffiliateControl;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RequestedReports;

#endregion


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer
{
    /// <summary>
    /// Дескриптор проводника
    /// </summary>
    public class ServerExplorerDescriptor : ExplorerDescriptor
    {       
        /// <summary>
        /// Id вкладки
        /// </summary>
        public override string Id
        {
            // Fixed identifier of the tab; it is kept separate from Name, so the text users see
            // can change without changing this id.
            get { return "ServerExplorer"; }
        }

        /// <summary>
        /// Имя вкладки
        /// </summary>
        public override string Name
        {
            // Full caption for the tab; it differs from Id only by the space.
            get { return "Server Explorer"; }
        }

        /// <summary>
        /// Короткое имя вкладки
        /// </summary>
        public override string ShortName
        {
            // Abbreviated caption, returned alongside Name for places that need a short label.
            get { return "SE"; }
        }

        /// <summary>
        /// Корневой отчет дерева отчетов
        /// </summary>
        public override ReportDescriptor RootReport
        {
            // Each read creates a new ServerSummaryInfoDescriptor (defined below), so callers that
            // compare the root report by reference get a different object every time.
            get { return new ServerSummaryInfoDescriptor(); }
        }

        /// <summary>
        /// Дерево отчетов
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            // A fresh array and fresh folder objects are created on every read; callers that need
            // a stable tree should keep the returned collection rather than read the property
            // again.
            get
            {
                // Building a folder also builds its children: AccountingFolder's constructor
                // passes a new array of accounting descriptors to its base, so every read of this
                // property also creates new descriptor instances. The order of the initializer is
                // the order of the returned collection, so moving an entry moves that folder in
                // the sequence the tree receives.
                return new ITreeConfigReportItem[]
                { new AdministratorControlFolder(),
                  new PlayerControlFolder(),
                  new CasinoGamesFolder(),
                  new PokerGamesFolder(),
                  new RummyGamesFolder(),
                  new RemoteSystemsFolder(),
                  new JackpotsFolder(),
                  new GameActivitySimulatorFolder(),
                  new PlayersChatFolder(),
                  new PromotionsFolder(),
                  new ClansFolder(),
                  new ShopFolder(),
                  new PlayerAwardsFolder(),
                  new ComppointsFolder(),
                  new PrepaidCardsFolder(),
                  new AccountingFolder(),
                  new CashierFolder(),
                  new AgentControlFolder(),
                  new AffiliateControlFolder(),
                  new NewsAndNotificationsFolder(),
                  new RequestedReportsFolder()
                };
            }
        }

        /// <summary>
        /// Дерево действий верхней часть панели действий
        /// </summary>
        public override IReadOnlyList<ITreeConfigActionItem> TopActionTree
        {
            // This is the only action list that takes items from the base class; the other two are
            // fixed arrays written here.
            get
            {
                // ShowServerInformationAction is placed first, before any inherited item, so it
                // always heads the list whatever the base returns.
                var list = new List<ITreeConfigActionItem> { new ShowServerInformationAction() };
                // The base getter is read once per call, and all of its items are copied between
                // the local first entry and the local trailing entries. For example, if the base
                // returned two items A and B, the result would be ShowServerInformation, A, B,
                // CreateReportsMapTest, GenerateGuiElements, AccountingTransactions, which is six
                // items.
                list.AddRange(base.TopActionTree);
                // The three actions below are appended after the inherited ones in this fixed
                // order; putting them before AddRange would place them ahead of the base items.
                list.Add(new CreateReportsMapTestAction());
                list.Add(new GenerateGuiElementsAction());
                list.Add(new AccountingTransactionsAction());
                // The List is returned through the IReadOnlyList interface, and a new list is
                // built on each read, so nothing added by one caller is seen by the next.
                return list;
            }
        }

        /// <summary>
        /// Дерево действий
        /// </summary>
        public override IReadOnlyList<ITreeConfigActionItem> ActionTree
        {
            // The middle action tree is a fixed array of named ActionFolder groups that does not
            // include base items, unlike TopActionTree.
            get
            {
                // Each ActionFolder takes a caption and its own child array. ActionSeparator
                // entries sit between items inside a folder to split them into groups, so the
                // position of each separator within its array decides where a group ends. Most
                // actions are built with no arguments; CreateAvatarsPackAction is the one
                // constructed with a caption string.
                return new ITreeConfigActionItem[]
                {
                    new ActionFolder("Users management", new ITreeConfigActionItem[]
                    {
                        new NewPlayerAction(),
                        new ImportPlayersAction(),
                        new AuthorizationViaUserAction(),
                        new ActionSeparator(),
                        new CreateAgentAction(),
                        new ActionSeparator(),
                        new CreateWebmasterAction(),
                        new ActionSeparator(),
                        new NewAdminAction()
                    }),
                    new ActionFolder("Player groups", new ITreeConfigActionItem[]
                    {
                        new ManagePlayerGroupsAction(),
                    }),
                    new ActionFolder("Access control", new ITreeConfigActionItem[]
                    {
                        new CreateAccessRuleAction(),
                        new CheckAccessAction(),
                        new ActionSeparator(),
                        new ManagePlayerPermissionsAction(),
                        new ActionSeparator(),
                        new CreateAgentPermissionGroupAction()
                    }),
                    new ActionFolder("Casino games", new ITreeConfigActionItem[]
                    {
                        new CreateGameRoomAction(),
                        new CreateGameMachineAction(),
                        new ReserveAllSlotMachinesAction(),
                    }),
                    new ActionFolder("Poker games", new ITreeConfigActionItem[]
                    {
                        new FindHandAction(),
                        new ActionSeparator(),
                        new CreatePokerTableGroupAction(),
                        new CreatePokerBoostPoolAction(),
                        new CreateRakeStructureAction(),
                        new ActionSeparator(),
                        new CreateSitNGoAction(),
                        new CreateTournamentAction(),
                        new CreateLiveTournamentAction(),
                        new CreatePokerWindfallSettingsAction(),
                        new CreatePokerLevelsStructureAction(),
                        new CreatePayoutTableAction(),
                        new ActionSeparator(),
                        new CreateSatelliteSeriesAction(),
                        new ActionSeparator(),
                        new PauseAllTournamentsServerAction(),
                        new UnpauseAllTournamentsServerAction(),
                        new ActionSeparator(),
                        new CreateBadBeatJackpotAction(),
                        new CreateTournamentJackpotAction(),
                        new CreateBountryJackpotAction(),
                        new ManagePlayLimitsTreeAction(),
                        new LoadPseudonymsAction()
                    }),
                    new ActionFolder("Rummy games", new ITreeConfigActionItem[]
                    {
                        new CreateRummyTableGroup(),
                        new ActionSeparator()
                    }),
                    new ActionFolder("Activity simulator", new ITreeConfigActionItem[]
                    {
                        new CreateSimulatorStrategyAction(),
                        new ImportBotsAction()
                    }),
                    new ActionFolder("Players chat", new ITreeConfigActionItem[]
                    {
                        new AddChatChannelsAction(),
                        new AddAdvertisementsAction()
                    }),
                    new ActionFolder("Remote systems", new ITreeConfigActionItem[]
                    {
                        new CreateExternalGameTreeAction(),
                        new RemoteActivityAction()
                    }),
                    new ActionFolder("Promotions", new ITreeConfigActionItem[]
                    {
                        new CreatePromotionAction(),
                        new CreatePromotionalCodeAction(),
                        new CreateContestSettingAction(),
                        new CreateAvatarsPackAction("Create avatars pack")
                    }),
                    new ActionFolder("Clans", new ITreeConfigActionItem[]
                    {
                        new CreateClanAction()
                    }),
                    new ActionFolder("Shop", new ITreeConfigActionItem[]
                    {
                        new CreateProductAction()
                    }),
                    new ActionFolder("Player awards", new ITreeConfigActionItem[]
                    {
                        new CreateMedalAction()
                    }),
                    new ActionFolder("Fraud control", new ITreeConfigActionItem[]
                    {
                        new AddBlackListRecordAction(),
                        new GeoIPListAction()
                    }),
                    new ActionFolder("Cashier", new ITreeConfigActionItem[]
                    {
                        new CreatePaymentMeansAction(),
                        new ActionSeparator(),
                        new ImportDataAction(),
                        new ActionSeparator(),
                        new CreatePrepaidCardsAction(),
                        new ActivatePrepaidCardsRangeAction(),
                        new AssignPrepaidCardsRangeAction(),
                        new ImportPrepaidCardsAction()
                    }),
                    new ActionFolder("Reporting", new ITreeConfigActionItem[]
                    {
                        new CreateRequestedReportAction(),
                        new CreateStatisticsAction()
                    }),
                    new ActionFolder("Other", new ITreeConfigActionItem[]
                    {
                        new SendNotificationAction(),
                        new NewTemplateAction(),
                        new CreateNewsAction()
                    })
                };
            }
        }

        /// <summary>
        /// Дерево действий нижней часть панели действий
        /// </summary>
        public override IReadOnlyList<ITreeConfigActionItem> BottomActionTree
        {
            // Like the middle tree, this list is fixed and ignores any base bottom list, so
            // actions defined in the base class do not appear here.
            get
            {
                // The array opens with a separator ahead of LoginAction, and further separators
                // split the login, logout and server-management groups. EditServerAction in this
                // list is the same type that ServerSummaryInfoDescriptor returns as its
                // DefaultActionType.
                return new ITreeConfigActionItem[]
                {
                    new ActionSeparator(),
                    new LoginAction(),
                    new ActionSeparator(),
                    new OnlineDocumentationAction(),
                    new LogoutAction(),
                    new LogoutFromAllServersAction(),
                    new ActionSeparator(),
                    new NewServerAction(),
                    new EditServerAction(),
                    new DeleteServerAction()
                };
            }
        }
    }

    /// <summary>
    /// Дескриптор информации о сервере
    /// </summary>
    public class ServerSummaryInfoDescriptor : ReportDescriptor
    {
        /// <summary>
        /// Имя отчетного метода
        /// </summary>
        public override string Title
        {
            // The accounting descriptors in the same project describe Title as a method name or
            // any unique string for reports without a backend; here it is an empty string, and
            // this report also has no loading method id.
            get { return ""; }
        }

        /// <summary>
        /// Id открываемого метода
        /// </summary>
        public override CommManagers.MethodId LoadingMethodId
        {
            // No loading method id is supplied; the report's content is tied to
            // BLServerSummaryInfo through TargetObjectType instead.
            get { return null; }
        }

        /// <summary>
        /// Признак видимости формы фильтра для отчета
        /// </summary>
        public override bool VisibleFilter
        {
            // The filter form is hidden even though a filter type is still supplied below, so the
            // report opens without any filter input.
            get { return false; }
        }

        /// <summary>
        /// Returning true makes this root report use the card display, the same choice
        /// AccSummaryDescriptor makes in the accounting folder.
        /// </summary>
        public override bool IsShowAsCard
        {
            get { return true; }
        }

        /// <summary>
        /// Тип объекта, к которому привязан отчет (null если нет привязки к объекту)
        /// </summary>
        public override System.Type TargetObjectType
        {
            // The report is bound to the server summary business object; this type and the filter
            // type are returned as Type objects, not instances.
            get { return typeof(BLServerSummaryInfo); }
        }

        /// <summary>
        /// Тип бизнес-логики фильтра отчета
        /// </summary>
        public override System.Type FilterReportType
        {
            // An empty filter type goes with the hidden filter above, so FilterReportType still
            // returns a type while no filter values are gathered.
            get { return typeof(BizLogic.BLEmptyFilter); }
        }

        /// <summary>
        /// Разрешения на доступ к отчету
        /// </summary>
        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo
        {
            // The accounting reports pass a caption ending in "(Server Explorer)" to
            // PermissionsInfo, but this root report uses the "SM_APPLICATION_START" string. A new
            // PermissionsInfo is created on every read.
            get { return new ReportsBase.Permissions.PermissionsInfo("SM_APPLICATION_START"); }
        }

        /// <summary>
        /// Gives the report a default action type; this property is declared here only, not by the
        /// accounting descriptors.
        /// </summary>
        public override System.Type DefaultActionType
        {
            get
            {
                // EditServerAction is also offered in BottomActionTree, so the root report's
                // default action matches an action already in the panel's server-management group.
                return typeof(EditServerAction);
            }
        }
    }
}
