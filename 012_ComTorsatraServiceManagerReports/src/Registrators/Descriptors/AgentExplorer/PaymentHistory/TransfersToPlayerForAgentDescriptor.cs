/*
 * Describes the transfers to players report in the agent payment history:
 * BLTransferToPlayerHistoryListItemForAgent rows loaded with GET_AGENT_TRANSFER_TO_PLAYER_HISTORY.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory
{
    public class TransfersToPlayerForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Transfers to players";
            }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENT_TRANSFER_TO_PLAYER_HISTORY; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLTransferToPlayerHistoryListItemForAgent); }
        }

        /// <summary>
        /// Like the transfers to agent descriptor, this one declares no FilterReportType, so the
        /// filter type comes from ReportDescriptor.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Transfers to players (Agent Explorer)");
            }
        }

        /// <summary>
        /// CommentForTransferToPlayerForAgentAction is the default action. With no ActionTree
        /// override, the listed actions are those of the base class.
        /// </summary>
        public override Type DefaultActionType
        {
            get
            {
                return typeof (CommentForTransferToPlayerForAgentAction);
            }
        }
    }
}
