/*
 * Describes the list of requested reports. It loads BLRequestedReport rows through the
 * requested-reports method ID, filtered by BLRequestedReportsFilter. Its action list offers CSV
 * and XLS downloads, viewing request details (also the default), cancelling and deleting.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RequestedReports
{
 public class RequestedReportsDescriptor : ReportDescriptor, ITreeConfigReportItem
 {
  public override string Title
  {
   get { return "Requested reports list"; }
  }

  public override MethodId LoadingMethodId
  {
   get { return MethodIdCM.GET_REQUESTED_REPORTS; }
  }

  public override Type TargetObjectType
  {
   get { return typeof(BLRequestedReport); }
  }

  public override Type FilterReportType
  {
   get { return typeof(BLRequestedReportsFilter); }
  }

  public override PermissionsInfo PermissionsInfo
  {
   get { return new PermissionsInfo("Requested reports list"); }
  }


  /// <summary>
  /// Three ActionSeparator entries split the eight items into four groups: the two downloads, view
  /// details, cancel and delete. The trailing comma after the last entry is allowed in a C# array
  /// initializer.
  /// </summary>
  public override IList<ITreeConfigActionItem> ActionTree
  {
   get
   {
    return new ITreeConfigActionItem[]
        {
            new DownloadAsCsvRequestedReportAction(),
            new DownloadXlsRequestedReportAction(),
            new ActionSeparator(),
            new ViewRequestDetailsAction(),
            new ActionSeparator(),
            new CancelRequestedAction(),
            new ActionSeparator(),
            new DeleteRequestedReportAction(),
        };
   }
  }

  /// <summary>
  /// ViewRequestDetailsAction is also the fourth entry in ActionTree, between the first and second
  /// separators.
  /// </summary>
  public override Type DefaultActionType
  {
   get { return typeof(ViewRequestDetailsAction); }
  }
 }
}
