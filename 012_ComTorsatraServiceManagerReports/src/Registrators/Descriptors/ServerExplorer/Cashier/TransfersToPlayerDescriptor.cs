/*
 * Describes the report of transfers from agents to players, the counterpart of the agent-to-agent
 * descriptor. GET_AGENT_TO_PLAYER_TRANSFERS fills BLTransfersToPlayer rows under
 * BLTransfersToPlayerFilter, and actions are left to ReportDescriptor.
 */
using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
  public class TransfersToPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "Transfers to players";

    public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_TO_PLAYER_TRANSFERS;

    public override Type TargetObjectType => typeof(BLTransfersToPlayer);

    public override Type FilterReportType => typeof(BLTransfersToPlayerFilter);

    /// <summary>
    /// Single-string form of PermissionsInfo. The agent-to-agent descriptor passes the same kind of
    /// key inside an array.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Transfers from agents to players (Server Explorer)");
  }
}
