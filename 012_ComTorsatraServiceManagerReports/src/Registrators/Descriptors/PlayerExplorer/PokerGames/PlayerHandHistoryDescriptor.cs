/*
 * Describes the hands history child of PlayerPokerRealTableSessionsDescriptor: BLPlayerPokerHand
 * rows loaded by the player hands history method and filtered by BLPlayerPokerHandFilter. It
 * shares its row type, filter, default action and action list with
 * ClanGameSessionsHandHistoryDescriptor. It differs in its load method, its permission text and
 * the banded grid context set here.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    public class PlayerHandHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Hands history";
        public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYERS_POKER_HANDS_HISTORY;
        public override Type TargetObjectType => typeof(BLPlayerPokerHand);
        public override Type FilterReportType => typeof(BLPlayerPokerHandFilter);
        public override PermissionsInfo PermissionsInfo =>
            new PermissionsInfo("Poker hands history for table sessions (Player Explorer)");
        public override Type DefaultActionType => typeof(ViewDetailedHandHistory);
        /// <summary>
        /// The property is spelled ReportContexType in the base, and the override keyword needs
        /// that exact name for this to compile.
        /// </summary>
        public override Type ReportContexType => typeof(BandedGridReportContext);
        /// <summary>
        /// A fresh fixed-size array is built on each read, so Add on it throws
        /// NotSupportedException.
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
