/*
 * Describes the remote systems list. It loads RemoteSystemReport rows with an empty filter type
 * and turns the filter off through VisibleFilter. It offers editing a remote system, which is also
 * the default, and creating an external game.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems
{
 public class RemoteSystemDescriptor : ReportDescriptor, ITreeConfigReportItem
 {
  public override string Title
  {
   get { return "Remote systems"; }
  }

  public override MethodId LoadingMethodId
  {
   get { return MethodIdCM.GET_REMOTE_SYSTEMS; }
  }

  /// <summary>
  /// Returns false. Together with BLEmptyFilter below, this report carries no filter criteria.
  /// </summary>
  public override bool VisibleFilter
  {
   get { return false; }
  }

  public override Type TargetObjectType
  {
   get { return typeof(RemoteSystemReport); }
  }

  public override Type FilterReportType
  {
   get { return typeof(BLEmptyFilter); }
  }

  public override PermissionsInfo PermissionsInfo
  {
   get { return new PermissionsInfo("Remote systems list"); }
  }

  public override IList<ITreeConfigActionItem> ActionTree
  {
   get
   {
    return new ITreeConfigActionItem[]
    {
     new EditRemoteSystemAction(),
     new CreateExternalGameAction()
    };
   }
  }

  /// <summary>
  /// The same type as the first entry in ActionTree, so the default and the first listed action
  /// match.
  /// </summary>
  public override Type DefaultActionType
  {
   get { return typeof(EditRemoteSystemAction); }
  }
 }
}
