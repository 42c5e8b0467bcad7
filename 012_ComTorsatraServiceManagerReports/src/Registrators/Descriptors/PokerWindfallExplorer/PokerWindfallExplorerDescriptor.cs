/*
 * Configures an explorer for poker windfall tournaments through descriptor classes that a host
 * reads for its settings. The explorer descriptor supplies fixed identity strings, a root info
 * report, three child reports and a grouped top-level action menu. Each report descriptor pairs a
 * loading method id with a target object type, a filter type, a permission label, an optional
 * default action and an optional context action list. The tables report lists the hands-history
 * report as its own child, so that report appears only beneath tables. Every getter here builds
 * new descriptor and array instances on each read, and the classes hold no fields or shared state.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PokerWindfallExplorer
{
    /// <summary>
    /// Top-level descriptor; its string properties are constant literals, while its tree properties
    /// construct new objects per access.
    /// </summary>
    class PokerWindfallExplorerDescriptor : ExplorerDescriptor
    {
        public override string Id { get { return "PokerWindfallExplorer"; } }
        public override string Name { get { return "Windfall Explorer"; } }
        public override string ShortName { get { return "WE"; } }

        /// <summary>
        /// Returns a new root descriptor, which loads windfall info with GET_POKER_TOURNAMENT_INFO
        /// behind a hidden GUID-array filter.
        /// </summary>
        public override ReportDescriptor RootReport { get { return new PokerWindfallRootDescriptor(); } }

        /// <summary>
        /// Child reports in array order: players, tables, then actions; hands history is absent
        /// here because it sits under the tables report's ReportTree.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                return new ITreeConfigReportItem[]
                {
                    new PokerWindfallPlayersDescriptor(),
                    new PokerWindfallTablesHistoryDescriptor(),
                    new PokerWindfallActionsDescriptor()
                };
            }
        }

        /// <summary>
        /// ActionSeparator entries divide the menu into five groups: settings, hand and chat tools,
        /// player registration, pause and unpause, then cancel and prize distribution. The shared
        /// tournament action classes get explorer-specific string arguments here, while the
        /// windfall-specific ones are built without arguments.
        /// </summary>
        public override IReadOnlyList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new OpenPokerWindfallSettingsAction(),
                    new ActionSeparator(),

                    new FindTournamentHandAction("Find hand (Windfall Explorer)"),
                    new SendChatMessageTournamentAction("Send message to windfall tables chat (Windfall Explorer)"),
                    new ViewPokerTournamentChatHistoryAction(),
                    new ActionSeparator(),

                    new RegisterPokerWindfallPlayerForWidnfallRootAction(),
                    new ActionSeparator(),

                    new PauseTournamentAction("Pause windfall (Windfall Explorer)", "Pause windfall"),
                    new UnpauseTournamentAction("Continue windfall (Windfall Explorer)", "Unpause windfall"),
                    new ActionSeparator(),

                    new CancelTournamentForTournamentAction("Cancel poker windfall (Windfall Explorer)", "Cancel windfall"),
                    new DistributePrizesAction(),
                };
            }
        }
    }

    /// <summary>
    /// Hands-history report, reachable in this file only as the child of
    /// PokerWindfallTablesHistoryDescriptor. It loads BLBasePokerTournamentHand rows through
    /// GET_TOURNAMENT_HANDS_HISTORY, filters them with BLPokerTournamentHandFilter and shows them
    /// in a BandedGridReportContext.
    /// </summary>
    class PokerWindfallHandsHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Hands history"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_TOURNAMENT_HANDS_HISTORY; } }

        public override Type TargetObjectType { get { return typeof(BLBasePokerTournamentHand); } }
        public override Type FilterReportType { get { return typeof(BLPokerTournamentHandFilter); } }

        public override PermissionsInfo PermissionsInfo { get { return new PermissionsInfo("Windfall hands history (Windfall Explorer)"); } }
        /// <summary>
        /// The default action is also the first entry of this report's action list, so the same
        /// detailed view is offered both ways.
        /// </summary>
        public override Type DefaultActionType { get { return typeof(ViewPokerTournamentDetailedHandsHistoryAction); } }
        public override Type ReportContexType { get { return typeof(BandedGridReportContext); } }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new ViewPokerTournamentDetailedHandsHistoryAction(),
                    new ActionSeparator(),
                    new ViewPokerTournamentHandChatHistoryAction()
                };
            }
        }
    }

    /// <summary>
    /// Players report, which loads BLPokerWindfallPlayers through GET_TOURNAMENT_PLAYERS and,
    /// unlike the root, keeps its BLTournamentPlayersFilter visible.
    /// </summary>
    class PokerWindfallPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Players"; } }
        public override bool VisibleFilter { get { return true; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_TOURNAMENT_PLAYERS; } }

        public override Type TargetObjectType { get { return typeof(BLPokerWindfallPlayers); } }
        public override Type FilterReportType { get { return typeof(BLTournamentPlayersFilter); } }

        public override PermissionsInfo PermissionsInfo { get { return new PermissionsInfo("Players registered in windfall (Windfall Explorer)"); } }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Four separators split the list into five groups: history viewing,
                // unregistration, bonus and award, captcha request and history, then windfall ban
                // and unban.
                return new ITreeConfigActionItem[]
                {
                    new ViewDetailedHandHistoryForTournamentPlayerAction(),
                    new ViewTournamentChatHistoryForTournamentPlayerAction(),
                    new ActionSeparator(),

                    new UnregisterPokerWindfallPlayerAction(),
                    new ActionSeparator(),

                    new GiveBonusForTournamentPlayerAction(),
                    new AwardPlayerMultiAction(),
                    new ActionSeparator(),

                    new AskCaptchaTournamentPlayersAction(),
                    new ViewCaptchaHistoryTournamentPlayersAction(),
                    new ActionSeparator(),

                    new BanInWindfallAction(),
                    new UnbanInWindfallAction()
                };
            }
        }

        /// <summary>
        /// Matches the first action in ActionTree, so the default and the top menu entry open the
        /// same hand-history view.
        /// </summary>
        public override Type DefaultActionType { get { return typeof(ViewDetailedHandHistoryForTournamentPlayerAction); } }
    }

    /// <summary>
    /// Root report for the explorer, with an empty title and no ActionTree or DefaultActionType
    /// override.
    /// </summary>
    class PokerWindfallRootDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return string.Empty; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_POKER_TOURNAMENT_INFO; } }

        /// <summary>
        /// The filter is hidden, and its type is a GUID array rather than a filter class, so the
        /// root is scoped by ids alone.
        /// </summary>
        public override bool VisibleFilter { get { return false; } }

        public override Type TargetObjectType { get { return typeof(BLPokerWindfallInfo); } }
        public override Type FilterReportType { get { return typeof(IGUIDArray); } }

        public override PermissionsInfo PermissionsInfo { get { return new PermissionsInfo("Windfall info (Windfall Explorer)"); } }
    }

    /// <summary>
    /// Tables report, which loads BLPokerWindfallTable rows through GET_POKER_TOURNAMENT_TABLES
    /// with BLPokerWindfallTableFilter.
    /// </summary>
    class PokerWindfallTablesHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Windfall tables"; } }
        /// <summary>
        /// The default action is the detailed table hand history, the same type that heads this
        /// report's action list.
        /// </summary>
        public override Type DefaultActionType { get { return typeof(ViewDetailedHandHistoryForPokerTournamentTableAction); } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_POKER_TOURNAMENT_TABLES; } }

        public override Type TargetObjectType { get { return typeof(BLPokerWindfallTable); } }
        public override Type FilterReportType { get { return typeof(BLPokerWindfallTableFilter); } }

        public override PermissionsInfo PermissionsInfo { get { return new PermissionsInfo("Windfall tables (Windfall Explorer)"); } }

        /// <summary>
        /// Three actions with no separators: table hand history, table chat history, and sending a
        /// message to a windfall table.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new ViewDetailedHandHistoryForPokerTournamentTableAction(),
                    new ViewTournamentChatHistoryForTournamentTableAction(),
                    new SendChatMessageWindfallTableAction()
                };
            }
        }

        /// <summary>
        /// The only report in this file with a ReportTree of its own; it nests the hands-history
        /// descriptor, so hands are listed beneath the tables report.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                return new ITreeConfigReportItem[]
                {
                    new PokerWindfallHandsHistoryDescriptor()
                };
            }
        }
    }
}
