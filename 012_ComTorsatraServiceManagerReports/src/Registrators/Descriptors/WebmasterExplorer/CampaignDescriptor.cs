/*
 * Describes the affiliate campaigns report: GET_CAMPAIGNS loads BLRevenueFromCampaign rows under a
 * BLCampaignFilter.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
    public class CampaignDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Affiliate campaigns";
        public override MethodId LoadingMethodId => MethodIdCM.GET_CAMPAIGNS;
        public override Type TargetObjectType => typeof(BLRevenueFromCampaign);
        public override Type FilterReportType => typeof(BLCampaignFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate campaigns (Affiliate Explorer)");

        /// <summary>
        /// The list holds only EditAffiliateCampaignAction, and DefaultActionType names the same
        /// type, so the default is an action the list already offers; keep the two in step if the
        /// action changes. Creating a campaign is the explorer-level CreateCampaignAction, not an
        /// entry here.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new EditAffiliateCampaignAction()
            };

        public override Type DefaultActionType => typeof(EditAffiliateCampaignAction);
    }

}
