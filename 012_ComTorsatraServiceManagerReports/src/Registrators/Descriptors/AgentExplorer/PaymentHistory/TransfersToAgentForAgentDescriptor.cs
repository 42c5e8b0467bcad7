/*
 * Describes the transfers to agent report in the agent payment history:
 * BLTransferToAgentHistoryListItemForAgent rows loaded with GET_AGENT_TRANSFER_TO_AGENT_HISTORY.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory
{
    public class TransfersToAgentForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Transfers to agent";
            }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENT_TRANSFER_TO_AGENT_HISTORY; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLTransferToAgentHistoryListItemForAgent); }
        }

        /// <summary>
        /// FilterReportType is not overridden, so this report's filter type is whatever
        /// ReportDescriptor supplies.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Transfers to agent (Agent Explorer)");
            }
        }

        /// <summary>
        /// CommentForTransferToAgentForAgentAction is the default action. No ActionTree is declared
        /// here, so the action list is the one ReportDescriptor provides.
        /// </summary>
        public override Type DefaultActionType
        {
            get
            {
                return typeof (CommentForTransferToAgentForAgentAction);
            }
        }
    }
}
