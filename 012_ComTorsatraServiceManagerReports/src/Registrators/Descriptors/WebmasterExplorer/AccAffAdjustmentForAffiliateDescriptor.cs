/*
 * Describes the affiliate revenue adjustments report, pairing the GET_AFFILIATE_REVENUE_ADJUSTMENT
 * call with BLAccAffAdjustment rows filtered by BLAccAdjustmentFilter. It overrides no ActionTree.
 * Adjustments are made through the RevenueAdjustmentAction that WebmasterExplorerDescriptor places
 * in the explorer's action list.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliateRevenueAdjustments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
    public class AccAffAdjustmentForAffiliateDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Revenue adjustments";
        public override MethodId LoadingMethodId => MethodIdCM.GET_AFFILIATE_REVENUE_ADJUSTMENT;
        public override Type TargetObjectType => typeof(BLAccAffAdjustment);
        public override Type FilterReportType => typeof(BLAccAdjustmentFilter);

        public override PermissionsInfo PermissionsInfo =>
            new PermissionsInfo("Affiliate revenue adjustments (Affiliate Explorer)");
    }
}
