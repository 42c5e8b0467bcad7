/*
 * Describes the clan poker game sessions report, which loads ClanGameSessionReport rows through
 * GET_CLAN_POKER_GAME_SESSIONS under a clan-scoped filter. Beneath it sits one child, the
 * per-session hands history. Its action list groups session actions with ActionSeparator entries.
 * The default action type is also the first entry of that list. Each getter returns newly built
 * objects.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameSessions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer
{
    class ClanGameSessionDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Poker game sessions"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_CLAN_POKER_GAME_SESSIONS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(ClanGameSessionReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(ClanGameSessionReportFilterForClan); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Clan game sessions (Clan Explorer)"); }
        }

        /// <summary>
        /// This is the same type as the first item in ActionTree, so the default action and the top
        /// of the list match. Change both together.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof(ViewDetailedHandHistoryForPokerSessionAction); }
        }

        /// <summary>
        /// The only child is the session hands history, which is listed here rather than in
        /// ClanExplorerDescriptor.ReportTree.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                return new List<ITreeConfigReportItem>
                {
                    new ClanGameSessionHandHistoryDescriptor()
                };
            }
        }

        /// <summary>
        /// Returned as an array, so the IList is fixed-size and Add or Remove on it throws
        /// NotSupportedException. Nine entries fall into four groups: detailed history, chat
        /// history, captcha, and table ban or unban.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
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
    }
}
