/*
 * Describes the hands history child of the table statistics by stake report:
 * PokerGameStatisticsHandHistoryReport rows loaded by the game statistics hands history method.
 * Every property value matches PlayerPokerTableStatisticsByPositionHandsHistoryReportDescriptor
 * except the permission text. The two reports therefore use the same load method, filter and
 * actions and differ only in the permission name they carry. This class is public, while that one
 * is internal.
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
    public class PlayerPokerGameStatisticsHandHistoryReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Hands history";
        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_GAME_STATISTICS_HANDS_HISTORY;
        public override Type TargetObjectType => typeof(PokerGameStatisticsHandHistoryReport);
        public override Type FilterReportType => typeof(PlayerPokerGameStatisticsHandReportFilter);
        public override PermissionsInfo PermissionsInfo => 
            new PermissionsInfo("Table statistics by stake hands history (Player Explorer)");
        /// <summary>
        /// The default action type is also the first entry of ActionTree.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewPokerGamesStatisticsHandHistoryAction);
        public override Type ReportContexType => typeof(BandedGridReportContext);
        /// <summary>
        /// Same grouping as the player hand history list, with
        /// ViewPokerGamesStatisticsHandHistoryAction in place of ViewDetailedHandHistory.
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
