/*
 * Supplies the settings for the agent cash adjustments report: GET_AGENT_BALANCE_ADJUSTMENTS loads
 * BLAgentAdjustment rows, filtered by BLAgentBalanceAdjustmentFilter. No actions are overridden.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    public class AgentAdjustmentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Agent cash adjustments";

        public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_BALANCE_ADJUSTMENTS;

        public override Type TargetObjectType => typeof(BLAgentAdjustment);

        public override Type FilterReportType => typeof(BLAgentBalanceAdjustmentFilter);

        /// <summary>
        /// A one-element array holds a literal with the "(Server Explorer)" suffix, so it does not
        /// follow Title.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo(new[] { "Agent cash adjustments (Server Explorer)" });
    }
}
