/*
 * Describes the affiliate account summary report, which WebmasterExplorerDescriptor uses as its
 * RootReport. GET_W_MASTER_SUMMARY_INFO loads BLWebmasterSummaryInfo under a BLGUIDListFilter,
 * with VisibleFilter off. It overrides no ActionTree; the explorer-wide actions are declared on
 * WebmasterExplorerDescriptor.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
    public class WebmasterSummaryInfoByIdDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "";
        public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_SUMMARY_INFO;
        public override bool VisibleFilter => false;
        public override Type TargetObjectType => typeof(BLWebmasterSummaryInfo);
        public override Type FilterReportType => typeof(BLGUIDListFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate account info (Affiliate Explorer)");
    }
}
