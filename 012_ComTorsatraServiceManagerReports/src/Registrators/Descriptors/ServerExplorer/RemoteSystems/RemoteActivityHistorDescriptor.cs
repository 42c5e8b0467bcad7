/*
 * Describes the transfers and activities history report for the Server Explorer tree. It supplies
 * a title, the method ID that loads the report, the row and filter types, and a permission name.
 * It defines no actions and no default action, so both are left to the ReportDescriptor base.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems
{
 public class RemoteActivityHistorDescriptor : ReportDescriptor, ITreeConfigReportItem
 {
  public override string Title
  {
   get { return "Transfers & activities history"; }
  }

  public override MethodId LoadingMethodId
  {
   get { return MethodIdCM.GET_REMOTE_ACTIVITY_HISTORY; }
  }

  public override Type TargetObjectType
  {
   get { return typeof(BLRemoteActivityHistory); }
  }

  public override Type FilterReportType
  {
   get { return typeof(BLRemoteActivityHistoryFilter); }
  }

  public override PermissionsInfo PermissionsInfo
  {
   // A new PermissionsInfo is built on every read, so callers never share one instance between
   // reads.
   get { return new PermissionsInfo("Transfers & activities history (Server Explorer)"); }
  }
 }
}
