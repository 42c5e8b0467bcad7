/*
 * Describes the Player Explorer report of poker table sessions: PokerGameSessionReport rows loaded
 * by the player table history method, shown through BLContextFilteredViewList and filtered by
 * PlayerPokerGameSessionsReportFilter. Rows offer session actions and lead to
 * PlayerHandHistoryDescriptor as the child hands history report.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Lists;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    public class PlayerPokerRealTableSessionsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <summary>
        /// Matches the first entry of ActionTree.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForPokerSessionAction);
        public override string Title => "Poker table sessions";
        public override Type ListType => typeof(BLContextFilteredViewList);
        public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_POKER_TABLE_HISTORY;
        public override Type TargetObjectType => typeof(PokerGameSessionReport);
        public override Type FilterReportType => typeof(PlayerPokerGameSessionsReportFilter);
        public override PermissionsInfo PermissionsInfo => 
            new PermissionsInfo("Poker tables history (Player Explorer)");
        /// <summary>
        /// Holds the same actions as the boost pool sessions list, but with no separator between
        /// the hand detail and chat entries, so it forms three groups rather than four.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new ViewDetailedHandHistoryForPokerSessionAction(),
            new ViewTableChatHistoryAction(),
            new ActionSeparator(),
            new AskCaptchaPokerSessionAction(),
            new ViewCaptchaHistoryPokerSessionAction(),
            new ActionSeparator(),
            new BanOnTableAction(),
            new UnbanOnTableAction()
        };

        /// <summary>
        /// Infers PlayerHandHistoryDescriptor[], a fixed-size array. Through array covariance,
        /// storing any other ITreeConfigReportItem type into it throws ArrayTypeMismatchException.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree => new[]
        {
            new PlayerHandHistoryDescriptor()
        };
  }
}
