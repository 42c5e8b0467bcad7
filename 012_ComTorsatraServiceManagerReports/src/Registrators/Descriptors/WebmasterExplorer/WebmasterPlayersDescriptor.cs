/*
 * Describes the referred players report. GET_REVENUE_FROM_PLAYERS loads BLRevenueFromPlayers rows
 * under an AffiliateReferredPlayersReportFilter, and VisibleFilter is not overridden.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
    public class WebmasterPlayersDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Referred players";
        public override MethodId LoadingMethodId => MethodIdCM.GET_REVENUE_FROM_PLAYERS;
        public override Type TargetObjectType => typeof(BLRevenueFromPlayers);
        public override Type FilterReportType => typeof(AffiliateReferredPlayersReportFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Referred players to affiliate (Affiliate Explorer)");
        /// <summary>
        /// The default action type, OpenExplorerAction, is not among the entries of ActionTree
        /// below. WebmasterWebmastersDescriptor uses the same arrangement.
        /// </summary>
        public override Type DefaultActionType => typeof(OpenExplorerAction);

        /// <summary>
        /// Activate and deactivate actions for a referred player, with no separator between them.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new ActivateWebmasterReferredPlayerAction(),
                new DeactivateWebmasterReferredPlayerAction()
            };
    }
}
