/*
 * Describes the Player Explorer report of poker boost pool sessions. Session rows come from the
 * boost pool history load method, and each row leads to hand detail, chat, captcha and ban
 * actions, plus a hands history child report. The action list is the same as
 * ClanGameSessionsDescriptor's. This class also names a default action and is public, where that
 * one is internal.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Lists;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    public class PlayerBoostPoolSessionsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Poker boost pools sessions";
        public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_BOOST_POOLS_HISTORY;
        public override Type ListType => typeof(BLContextFilteredViewList);
        public override Type TargetObjectType => typeof(PokerBoostPoolSessionReport);
        public override Type FilterReportType => typeof(PlayerPokerBoostPoolSessionsReportFilter);
        public override PermissionsInfo PermissionsInfo => 
            new PermissionsInfo("Poker boost pools history (Player Explorer)");
        /// <summary>
        /// The same type as the first entry of ActionTree.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForPokerSessionAction);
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
        /// <summary>
        /// This child is the only one in these files built with a constructor argument. The text
        /// passed follows the "(Player Explorer)" form of the permission names, and the trailing
        /// comma in the initializer is legal C#.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree => new[]
        {
            new PlayerPokerBoostPoolHandHistoryDescriptor("Poker hands history for boost pools sessions (Player Explorer)"),
        };
    }
}
