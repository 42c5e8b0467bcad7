/*
 * Describes the transfers and activities summary report for the Server Explorer tree. It pairs the
 * summary loading method ID with BLRemoteActivitySummary rows, a summary filter type and its own
 * permission name. Like the history descriptor, it declares no actions.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivitySummary;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems
{
 public class RemoteActivitySummaryDescriptor : ReportDescriptor, ITreeConfigReportItem
 {
  public override string Title
  {
   get { return "Transfers & activities summary"; }
  }

  public override MethodId LoadingMethodId
  {
   get { return MethodIdCM.GET_REMOTE_ACTIVITY_SUMMARY; }
  }

  public override Type TargetObjectType
  {
   get { return typeof(BLRemoteActivitySummary); }
  }

  public override Type FilterReportType
  {
   get { return typeof(BLRemoteActivitySummaryReportFilter); }
  }

  public override PermissionsInfo PermissionsInfo
  {
   get { return new PermissionsInfo("Transfers & activities summary (Server Explorer)"); }
  }

  /// <summary>
  /// Does nothing beyond the implicit call to the base parameterless constructor, so it behaves the
  /// same as the one the compiler would supply.
  /// </summary>
  public RemoteActivitySummaryDescriptor()
  {
  }
 }
}
