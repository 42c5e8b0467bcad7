/*
 * Describes the agent-to-player transfers report: its title, the method id used to load rows, the
 * row and filter types, and its permission entry. All members are read-only overrides with no
 * backing fields, so each read recomputes its value.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory
{
    public class TransfersToPlayerForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Transfers to players"; } }

        public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_TO_PLAYER_TRANSFERS;

        public override Type TargetObjectType => typeof(BLTransfersToPlayerForAgent);

        public override Type FilterReportType => typeof(BLTransfersToPlayerForAgentFilter);

        /// <summary>
        /// Each read allocates a new PermissionsInfo. Its wording ("Transfers from agent to
        /// players") is kept apart from the shorter Title.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Transfers from agent to players (Agent Explorer)");
        
    }
}
