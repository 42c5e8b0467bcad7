/*
 * Describes the clans balance report, binding GET_ACC_CLANS_BALANCE to AccClansBalanceReport rows
 * that are filtered through AccClansBalanceReportFilter.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Accounting;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Accounting
{
    /// <summary>
    /// Declared internal, unlike most descriptors here, so only code inside this assembly can
    /// create it.
    /// </summary>
    internal class ClansBalanceDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Clans balance";

        public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_CLANS_BALANCE;

        public override Type TargetObjectType => typeof(AccClansBalanceReport);

        public override Type FilterReportType => typeof(AccClansBalanceReportFilter);

        /// <summary>
        /// Each read creates a fresh PermissionsInfo keyed by the Server Explorer clans balance
        /// name.
        /// </summary>
        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Clans balance (Server Explorer)");
    }
}
