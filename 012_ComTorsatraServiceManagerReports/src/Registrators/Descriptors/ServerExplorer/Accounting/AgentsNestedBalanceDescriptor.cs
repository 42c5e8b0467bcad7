/*
 * Describes the agents' nested balance report for Server Explorer accounting, which loads
 * BLAgentsNestedBalance rows through GET_AGENTS_NESTED_BALANCE.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsNestedBalance;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Accounting
{
    public class AgentsNestedBalanceDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Agent's nested balance";

        public override MethodId LoadingMethodId => MethodIdCM.GET_AGENTS_NESTED_BALANCE;

        public override Type TargetObjectType => typeof(BLAgentsNestedBalance);

        /// <summary>
        /// Uses the shared BLCashAccountingWithFaceFilter from Common.Filters instead of a filter
        /// from this report's own namespace, so a change to that filter also reaches this report.
        /// </summary>
        public override Type FilterReportType => typeof(BLCashAccountingWithFaceFilter);

        /// <summary>
        /// The permission name spells "Agents'" while Title spells "Agent's". The two literals are
        /// separate, so renaming one leaves the other as it is.
        /// </summary>
        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Agents' nested balance (Server Explorer)");
    }
}
