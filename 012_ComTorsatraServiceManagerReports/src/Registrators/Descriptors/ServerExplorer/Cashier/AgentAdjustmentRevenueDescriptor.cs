/*
 * Supplies the settings for the agent revenue adjustments report: GET_AGENT_REVENUE_ADJUSTMENT
 * loads BLAgentAdjustmentRevenue rows, filtered by BLAgentAdjustmentRevenueFilter. No actions are
 * overridden.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    public class AgentAdjustmentRevenueDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Agent revenue adjustments";

        public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_REVENUE_ADJUSTMENT;

        public override Type TargetObjectType => typeof(BLAgentAdjustmentRevenue);

        public override Type FilterReportType => typeof(BLAgentAdjustmentRevenueFilter);

        /// <summary>
        /// The permission value is a literal in a one-element array, and it must change on its own
        /// if Title changes.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo(new[] { "Agent revenue adjustments (Server Explorer)" });
    }
}
