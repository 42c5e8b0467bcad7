/*
 * Describes the simultaneous play limits report, with PlayLimitReport rows from LIST_PLAY_LIMITS
 * and a hidden empty filter. It offers manage, clone and delete actions, and manage is the
 * default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    /// <summary>
    /// Being internal, it is visible only inside this assembly.
    /// </summary>
    internal class PlayLimitsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Simultaneous play limits";
        public override bool VisibleFilter => false;        
        public override Type TargetObjectType => typeof(PlayLimitReport);
        public override Type FilterReportType => typeof(BLEmptyFilter);
        public override MethodId LoadingMethodId => MethodIdCM.LIST_PLAY_LIMITS;
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Simultaneous play limits");

        /// <summary>
        /// With no ActionSeparator here, all three actions sit in one group, and the array is
        /// rebuilt on every read.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new ManagePlayLimitsAction(),
                new ClonePlayLimitAction(),
                new DeletePlayLimitAction()
            };

        public override Type DefaultActionType => typeof(ManagePlayLimitsAction);
    }
}
