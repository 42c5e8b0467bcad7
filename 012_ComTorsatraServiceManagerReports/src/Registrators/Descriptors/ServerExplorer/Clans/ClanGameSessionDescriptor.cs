/*
 * Describes the clan game sessions report: ClanGameSessionReport rows loaded through
 * GET_CLAN_POKER_GAME_SESSIONS and filtered by ClanGameSessionReportFilter. Unlike most clan
 * descriptors it has a child entry, ClanGameSessionHandHistoryDescriptor, returned from
 * ReportTree. Its menu holds six actions covering hand history, chat history, captcha requests and
 * table bans. All members are expression-bodied or plain getters with no stored state.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameSessions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans
{
    internal class ClanGameSessionDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        // ------------------------------------------------------------------------------------------------
        #region ITreeConfigReportItem members
        // ------------------------------------------------------------------------------------------------

        public override string Title => "Clan game sessions";

        public override MethodId LoadingMethodId => MethodIdCM.GET_CLAN_POKER_GAME_SESSIONS;

        public override Type TargetObjectType => typeof(ClanGameSessionReport);

        public override Type FilterReportType => typeof(ClanGameSessionReportFilter);

        /// <summary>
        /// The permission name carries the same Server Explorer suffix used by most clan
        /// descriptors.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Clan game sessions (Server Explorer)");

        /// <summary>
        /// Matches the first entry of ActionTree.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForPokerSessionAction);

        /// <summary>
        /// Builds a new one-element List on each read, so a caller that adds to it changes only the
        /// list it received. The child is the clan session hand history entry.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                var list = new List<ITreeConfigReportItem>
                {
                    new ClanGameSessionHandHistoryDescriptor()
                };

                return list;
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Six actions in four groups, split by three separators. Because this is an array,
                // its size cannot change through IList.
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
        #endregion ITreeConfigReportItem members
    }
}
