/*
 * Supplies the settings for the affiliate revenue adjustments report: the loading method, the row
 * type BLAccAffAdjustment, its filter type and a fixed permission string. It overrides no actions,
 * so the base class values for ActionTree and DefaultActionType apply.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliateRevenueAdjustments;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    public class AccAffAdjustmentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Affiliate revenue adjustments";

        public override MethodId LoadingMethodId => MethodIdCM.GET_AFFILIATE_REVENUE_ADJUSTMENT;

        public override Type TargetObjectType => typeof(BLAccAffAdjustment);

        public override Type FilterReportType => typeof(BLAccAffAdjustmentFilter);

        /// <summary>
        /// A literal with a "(Server Explorer)" suffix is used here instead of Title, so renaming
        /// the title leaves this permission value unchanged.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate revenue adjustments (Server Explorer)");
    }
}
