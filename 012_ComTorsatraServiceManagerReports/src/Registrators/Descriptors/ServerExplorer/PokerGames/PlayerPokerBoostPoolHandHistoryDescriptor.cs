/*
 * Describes a hands history report over PlayerBoostPokerHandReport rows whose permission name
 * comes from the caller rather than being fixed. It shares the loading method, filter, default
 * action, banded grid context and action list with PlayerPokerHandHistoryDescriptor, and differs
 * only in row type and in how the permission is supplied.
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

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PlayerPokerBoostPoolHandHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <summary>
        /// Set once in the constructor and read each time PermissionsInfo is evaluated.
        /// </summary>
        private readonly string permission;

        public PlayerPokerBoostPoolHandHistoryDescriptor(string permission)
        {
            this.permission = permission;
    }

        public override string Title => "Hands history";
        public override Type TargetObjectType => typeof(PlayerBoostPokerHandReport);
        public override Type FilterReportType => typeof(BLPlayerPokerHandFilter);
        public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYERS_POKER_HANDS_HISTORY;
        /// <summary>
        /// Wraps whatever string the constructor received, in a new PermissionsInfo on each read.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo(permission);
        public override Type DefaultActionType => typeof(ViewDetailedHandHistory);
        public override Type ReportContexType => typeof(BandedGridReportContext);

        /// <summary>
        /// Holds the same four actions and separators as the non-boost hands history descriptor,
        /// with ViewDetailedHandHistory first and also the default.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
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
