/*
 * Describes the agent-to-agent transfers report as fixed data: a display title, the server method
 * id used to load it, the row and filter types, and a permission entry. Every member is a
 * read-only override of ReportDescriptor, and the class keeps no fields or state.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory
{
    public class TransfersToAgentForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Transfers to agents"; } }
        
        public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_TO_AGENT_TRANSFERS;

        public override Type TargetObjectType => typeof (BLTransfersToAgentForAgent);

        public override Type FilterReportType => typeof (BLTransfersToAgentForAgentFilter);

        /// <summary>
        /// A new PermissionsInfo is built on every read, so two reads never return the same
        /// instance. Its text is separate from Title.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Transfers from agent to agents (Agent Explorer)");
    }
}
