/*
 * Describes the report of transfers from agents to agents. GET_AGENT_TO_AGENT_TRANSFERS loads
 * BLTransfersToAgent rows under BLTransfersToAgentFilter. No action tree or default action is
 * overridden, so both come from ReportDescriptor.
 */
using System;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
  public class TransfersToAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "Transfers to agents";

    public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_TO_AGENT_TRANSFERS;

    public override Type TargetObjectType => typeof(BLTransfersToAgent);

    public override Type FilterReportType => typeof(BLTransfersToAgentFilter);

    /// <summary>
    /// The permission key names both ends of the transfer and so differs from the shorter Title.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new PermissionsInfo(new[] { "Transfers from agents to agents (Server Explorer)" });
  }
}
