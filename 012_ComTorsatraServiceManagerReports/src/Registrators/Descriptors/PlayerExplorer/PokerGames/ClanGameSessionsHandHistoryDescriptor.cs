/*
 * Describes the hands history report that sits under the clan game sessions report. Its rows come
 * from the clan hands history load method and use the same row and filter types as the table
 * session hands history. Apart from that method id and the permission text, it matches
 * PlayerHandHistoryDescriptor, except that it sets no ReportContexType.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    internal class ClanGameSessionsHandHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Hands history";
        public override MethodId LoadingMethodId => MethodIdCM.GET_CLAN_PLAYERS_POKER_HANDS_HISTORY;
        public override Type TargetObjectType => typeof(BLPlayerPokerHand);
        public override Type FilterReportType => typeof(BLPlayerPokerHandFilter);
        public override PermissionsInfo PermissionsInfo =>
            new PermissionsInfo("Poker hands history for clan session (Player Explorer)");
        /// <summary>
        /// The default action type is also the first entry of ActionTree.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewDetailedHandHistory);
        /// <summary>
        /// The separators split the array into four groups: hand detail, chat, captcha and awards.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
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
