/*
 * Describes the poker hands history shown under a clan game session. It reads player-level hand
 * rows (BLPlayerPokerHand) through GET_CLAN_PLAYERS_POKER_HANDS_HISTORY. It is listed as the child
 * of ClanGameSessionDescriptor. It shares its title with ClanTableHandHistoryDescriptor but
 * differs from it in loading method, row and filter types, and permission name.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer
{
    class ClanGameSessionHandHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Poker hands history"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_CLAN_PLAYERS_POKER_HANDS_HISTORY; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLPlayerPokerHand); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLPlayerPokerHandFilter); }
        }

        /// <summary>
        /// Both this report and the table hands history are titled "Poker hands history", so the
        /// permission name, not the title, tells them apart.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Poker hands history for clan session (Clan Explorer)"); }
        }

        public override Type DefaultActionType
        {
            get { return typeof(ViewDetailedHandHistory); }
        }

        /// <summary>
        /// ViewDetailedHandHistory leads the list and is also the default action.
        /// AwardPlayerMultiAction, which PlayerAwardForPlayerDescriptor also uses, sits alone in
        /// the last group.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new ViewDetailedHandHistory(),

                    new ActionSeparator(),
                    new ViewTableHandChatHistoryAction(),

                    new ActionSeparator(),
                    new ViewCaptchaHistoryPokerHandAction(),

                    new ActionSeparator(),
                    new AwardPlayerMultiAction()
                };
            }
        }
    }
}
