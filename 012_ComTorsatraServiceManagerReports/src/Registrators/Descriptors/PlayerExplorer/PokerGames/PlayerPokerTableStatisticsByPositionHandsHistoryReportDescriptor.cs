/*
 * Describes the hands history report for table statistics by position:
 * PokerGameStatisticsHandHistoryReport rows loaded by the game statistics hands history method,
 * filtered by PlayerPokerGameStatisticsHandReportFilter and shown in a banded grid context. It
 * offers detail, chat, captcha and award actions, with the statistics hand history view as the
 * default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    /// <summary>
    /// This class is internal, unlike the by-stake hands history descriptor, whose property values
    /// it repeats apart from the permission text.
    /// </summary>
    internal class PlayerPokerTableStatisticsByPositionHandsHistoryReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Hands history";
        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_GAME_STATISTICS_HANDS_HISTORY;
        public override Type TargetObjectType => typeof(PokerGameStatisticsHandHistoryReport);
        public override Type FilterReportType => typeof(PlayerPokerGameStatisticsHandReportFilter);
        /// <summary>
        /// This permission text is the only value that sets this report apart from the by-stake
        /// one.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => 
            new PermissionsInfo("Table statistics by position hands history (Player Explorer)");
        public override Type DefaultActionType => typeof(ViewPokerGamesStatisticsHandHistoryAction);
        public override Type ReportContexType => typeof(BandedGridReportContext);
        /// <summary>
        /// Each read returns a new fixed-size array holding a fresh instance of every action.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new ViewPokerGamesStatisticsHandHistoryAction(),
            new ActionSeparator(),
            new ViewTableHandChatHistoryAction(),
            new ActionSeparator(),
            new ViewCaptchaHistoryPokerHandAction(),
            new ActionSeparator(),
            new AwardPlayerMultiAction()
        };
    }
}
