/*
 * Describes the report of chargebacks for players referred by the affiliate.
 * GET_WEBMASTER_CHARGEBACKS loads BLAccAffiliateChargeback rows under a BLRepPeriodWithTimeFilter,
 * which comes from the common filters namespace. It overrides no ActionTree, so this descriptor
 * adds no actions.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.Chargebacks;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
    public class ChargebackDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Player chargebacks";
        public override MethodId LoadingMethodId => MethodIdCM.GET_WEBMASTER_CHARGEBACKS;
        public override Type TargetObjectType => typeof(BLAccAffiliateChargeback);
        public override Type FilterReportType => typeof(BLRepPeriodWithTimeFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Chargebacks of referred by affiliate players (Affiliate Explorer)");
    }
}
