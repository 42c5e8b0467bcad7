/*
 * Describes the remote game sessions report in the Server Explorer. It binds the session loading
 * method ID to BLRemoteGameSession rows and BLRemoteGameSessionFilter. It also offers two row
 * actions, closing a session and viewing its history, with OpenObjectAction as the default.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems
{
 public class RemoteGameSessionDescriptor : ReportDescriptor, ITreeConfigReportItem
 {
  public override string Title
  {
   get { return "Remote games sessions"; }
  }

  public override MethodId LoadingMethodId
  {
   get { return MethodIdCM.GET_REMOTE_GAME_SESSIONS; }
  }

  public override Type TargetObjectType
  {
   get { return typeof(BLRemoteGameSession); }
  }

  public override Type FilterReportType
  {
   get { return typeof(BLRemoteGameSessionFilter); }
  }

  public override PermissionsInfo PermissionsInfo
  {
   get { return new PermissionsInfo("Remote games sessions (Server Explorer)"); }
  }

  /// <summary>
  /// OpenObjectAction is not one of the entries in ActionTree, so the default action and the listed
  /// actions are set independently.
  /// </summary>
  public override Type DefaultActionType
  {
   get { return typeof(OpenObjectAction); }
  }

  public override IList<ITreeConfigActionItem> ActionTree
  {
   get
   {
    // A new array and new action objects are created on every read. Callers get a fixed-size list,
    // and no action state carries over from one read to the next.
    return new ITreeConfigActionItem[]
    {
     new CloseRemoteGameSessionAction(),
     new ViewRemoteGameSessionHistoryAction()
    };
   }
  }
 }
}
