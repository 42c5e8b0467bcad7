/*
 * Describes the player's suspicious poker hands report. It provides load, row, filter and
 * permission metadata, a dedicated report context, and an action list for the selected hand. No
 * child reports are declared, so this descriptor sits at the bottom of its branch.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    public class PlayerSuspiciousPokerHandDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Suspicious hands";

        public override MethodId LoadingMethodId => MethodIdCM.GET_SUSPICIOUS_POKER_HANDS;

        public override Type TargetObjectType => typeof(SuspiciousPokerHandReport);

        public override Type FilterReportType => typeof(PlayerSuspiciousPokerHandReportFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Suspicious hands (Player Explorer)");

        /// <summary>
        /// Unlike the banded grid descriptors nearby, this one returns its own
        /// SuspiciousPokerHandReportContext type.
        /// </summary>
        public override Type ReportContexType => typeof(SuspiciousPokerHandReportContext);

        /// <summary>
        /// One ActionSeparator divides two actions: viewing the suspicious hand's history and
        /// viewing the table chat for that hand. A new array is built on every read. No
        /// DefaultActionType is overridden here.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new ViewSuspiciousPokerHandHistoryAction(),
                new ActionSeparator(),
                new ViewTableHandChatHistoryAction()
            };
    }
}
