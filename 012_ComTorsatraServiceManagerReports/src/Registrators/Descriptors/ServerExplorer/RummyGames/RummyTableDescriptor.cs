/*
 * Describes the rummy tables history report. It loads BLRummyTable rows with BLRummyTableFilter
 * and offers viewing the detailed hand history (the default) and closing a table. Through
 * ReportTree it exposes the hands history descriptor as a child report of this one.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
 public class RummyTableDescriptor : ReportDescriptor, ITreeConfigReportItem
 {
  public override string Title
  {
   get { return "Rummy tables history"; }
  }

  /// <summary>
  /// ViewDetailedHandHistoryForRummyTableAction is also the first entry in ActionTree.
  /// </summary>
  public override Type DefaultActionType
  {
   get { return typeof(ViewDetailedHandHistoryForRummyTableAction); }
  }

  public override MethodId LoadingMethodId
  {
   get { return MethodIdCM.GET_RUMMY_TABLE_HISTORY; }
  }

  public override Type TargetObjectType
  {
   get { return typeof(BLRummyTable); }
  }

  public override Type FilterReportType
  {
   get { return typeof(BLRummyTableFilter); }
  }

  public override PermissionsInfo PermissionsInfo
  {
   get { return new PermissionsInfo("Rummy tables history (Server Explorer)"); }
  }

  public override IList<ITreeConfigActionItem> ActionTree
  {
   get
   {
    return new ITreeConfigActionItem[]
    {
     new ViewDetailedHandHistoryForRummyTableAction(),
     new CloseRummyTableAction()
    };
   }
  }

  /// <summary>
  /// Returns a new one-element array with a fresh RummyHandDescriptor on each read. Unlike
  /// ActionTree, it is typed as ICollection of report items, and it is the only place in these
  /// files where the hands history descriptor is reachable.
  /// </summary>
  public override ICollection<ITreeConfigReportItem> ReportTree
  {
   get
   {
    return new ITreeConfigReportItem[]
    {
     new RummyHandDescriptor()
    };
   }
  }
 }
}
