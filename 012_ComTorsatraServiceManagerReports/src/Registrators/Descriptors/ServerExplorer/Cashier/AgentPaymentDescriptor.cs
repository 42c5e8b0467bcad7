/*
 * Supplies the settings for the agent revenue payments report: GET_AGENT_REVENUE_PAYMENTS loads
 * BLAgentPayment rows, filtered by BLAgentPaymentFilter. No actions are overridden.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    public class AgentPaymentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Agent revenue payments";

        public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_REVENUE_PAYMENTS;

        public override Type TargetObjectType => typeof(BLAgentPayment);

        public override Type FilterReportType => typeof(BLAgentPaymentFilter);

        /// <summary>
        /// A literal in a one-element array, not Title; the two strings are kept in step by hand.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo(new[] { "Agent revenue payments (Server Explorer)" });
    }
}
