/*
 * Describes the referred affiliates report: GET_REVENUE_FROM_W_MASTERS loads
 * BLRevenueFromWebmaster rows, with VisibleFilter off and a BLGUIDListFilter. Its action list
 * offers activating or deactivating a referred affiliate. The default action type is
 * OpenExplorerAction, which sits outside that list.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredAffiliates;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
    public class WebmasterWebmastersDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Referred affiliates";
        /// <summary>
        /// WebmasterPlayersDescriptor keeps a dedicated filter type and leaves VisibleFilter alone.
        /// This report differs: it turns the filter off and takes the shared BLGUIDListFilter.
        /// </summary>
        public override bool VisibleFilter => false;
        public override MethodId LoadingMethodId => MethodIdCM.GET_REVENUE_FROM_W_MASTERS;
        public override Type TargetObjectType => typeof(BLRevenueFromWebmaster);
        public override Type FilterReportType => typeof(BLGUIDListFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Referred affiliates to affiliate (Affiliate Explorer)");
        public override Type DefaultActionType => typeof(OpenExplorerAction);

        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new ActivateWebmasterReferredWebmasterAction(),
                new DeactivateWebmasterReferredWebmasterAction()
            };
    }
}
