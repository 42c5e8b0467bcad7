/*
 * Describes the affiliate statistics report, which loads BLWebmasterStatistics through
 * GET_W_MASTER_STATISTICS and uses the shared BLCashWalletFilter.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Statistics.AffiliateStatistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AffiliateControl
{
    public class WebmasterStatisticsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Affiliate statistics";

        /// <summary>
        /// The only descriptor shown that sets IsShowAsCard to true.
        /// </summary>
        public override bool IsShowAsCard => true;

        public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_STATISTICS;

        public override Type TargetObjectType => typeof(BLWebmasterStatistics);

        /// <summary>
        /// The filter comes from Common.Filters, so a change to BLCashWalletFilter reaches any
        /// report that uses it.
        /// </summary>
        public override Type FilterReportType => typeof(BLCashWalletFilter);

        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Affiliate statistics");
    }
}
