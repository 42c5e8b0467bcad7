/*
 * Describes the statistics report. It loads BLStatisticsReport rows through
 * LIST_PLAYER_STATISTICS, filtered by BLStatisticsReportFilter. It lists export, stop, resume and
 * delete actions. It sets no default action, so that choice is left to the ReportDescriptor base.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.ExportData;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RequestedReports
{
 public class StatisticsDescriptor : ReportDescriptor, ITreeConfigReportItem
 {
  public override string Title
  {
   get { return "Statistics"; }
  }

  public override MethodId LoadingMethodId
  {
   get { return MethodIdCM.LIST_PLAYER_STATISTICS; }
  }

  public override Type TargetObjectType
  {
   get { return typeof(BLStatisticsReport); }
  }

  public override Type FilterReportType
  {
   get { return typeof(BLStatisticsReportFilter); }
  }

  public override PermissionsInfo PermissionsInfo
  {
   // Uses the string-array constructor of PermissionsInfo with a single name, unlike the
   // single-string form in the sibling descriptors.
   get { return new PermissionsInfo(new string[] { "Statistics (Server Explorer)" }); }
  }

  public override IList<ITreeConfigActionItem> ActionTree
  {
   get
   {
    // Separators sit between every pair of actions, so each of the four actions forms its own
    // group. The array and actions are rebuilt on every read.
    return new ITreeConfigActionItem[]
    {
     new ExportDataAction(),
     new ActionSeparator(),
     new StopStatisticsAction(),
     new ActionSeparator(),
     new ResumeStatisticsAction(),
     new ActionSeparator(),
     new DeleteStatisticsAction()
    };
   }
  }
 }
}
