/*
 * Describes the game machine history report: GET_GAME_MACHINE_HISTORY loads
 * BLGameMachineAuditLogRecord rows filtered by BLGameMachineAuditLogFilter. It declares no actions
 * of its own and is nested under GameMachineDescriptor.
 */
using System;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameMachineHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames
{
  public class GameMachineHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "Game machine history";

    public override MethodId LoadingMethodId => MethodIdCM.GET_GAME_MACHINE_HISTORY;

    public override Type TargetObjectType => typeof(BLGameMachineAuditLogRecord);

    public override Type FilterReportType => typeof(BLGameMachineAuditLogFilter);

    public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Casino game machine history");
  }
}
