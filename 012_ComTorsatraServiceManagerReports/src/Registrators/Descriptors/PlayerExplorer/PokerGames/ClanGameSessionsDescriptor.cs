/*
 * Describes the clan game sessions report for one player. It ties together a loading method id, a
 * row type, a filter type, a list type and a permission name, and it lists the row actions and the
 * one child report reachable from it. Every property is expression-bodied, so each read builds a
 * new PermissionsInfo, a new array and new action instances rather than returning a cached one.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Lists;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameSessions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    /// <summary>
    /// This class has no DefaultActionType override, unlike the boost pool and real table session
    /// descriptors that list the same actions, so the base ReportDescriptor value applies.
    /// </summary>
    internal class ClanGameSessionsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Clan game sessions";
        public override Type ListType => typeof(BLContextFilteredViewList);
        public override MethodId LoadingMethodId => MethodIdCM.GET_CLAN_PLAYER_POKER_TABLE_HISTORY;
        public override Type TargetObjectType => typeof(ClanGameSessionReport);
        public override Type FilterReportType => typeof(PlayerClanGameSessionReportFilter);
        public override PermissionsInfo PermissionsInfo => 
            new PermissionsInfo("Clan game sessions (Player Explorer)");
        /// <summary>
        /// new[] infers ClanGameSessionsHandHistoryDescriptor[], which is a fixed-size array, so
        /// calling Add on the returned collection throws NotSupportedException.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree => new[]
        {
            new ClanGameSessionsHandHistoryDescriptor()
        };
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new ViewDetailedHandHistoryForPokerSessionAction(),
            new ActionSeparator(),
            new ViewTableChatHistoryAction(),
            new ActionSeparator(),
            new AskCaptchaPokerSessionAction(),
            new ViewCaptchaHistoryPokerSessionAction(),
            new ActionSeparator(),
            new BanOnTableAction(),
            new UnbanOnTableAction()
        };
    }
}
