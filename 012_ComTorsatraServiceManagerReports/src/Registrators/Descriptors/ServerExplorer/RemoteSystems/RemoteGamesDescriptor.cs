/*
 * Describes the remote games list report. It uses RemoteGamesReport rows and RemoteGamesFilter,
 * with a permission name that carries no Server Explorer suffix. It offers five actions, with
 * editing a game as the default.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems
{
 public class RemoteGamesDescriptor : ReportDescriptor, ITreeConfigReportItem
 {
  public override string Title
  {
   get { return "Remote games"; }
  }

  public override MethodId LoadingMethodId
  {
   get { return MethodIdCM.GET_REMOTE_GAMES_LIST; }
  }

  public override Type TargetObjectType
  {
   get { return typeof(RemoteGamesReport); }
  }

  public override Type FilterReportType
  {
   get { return typeof(RemoteGamesFilter); }
  }

  public override PermissionsInfo PermissionsInfo
  {
   get { return new PermissionsInfo("Remote games list"); }
  }

  public override Type DefaultActionType
  {
   // EditGameAction is both the default and the first entry in ActionTree.
   get { return typeof(EditGameAction); }
  }

  public override IList<ITreeConfigActionItem> ActionTree
  {
   get
   {
    // The ActionSeparator splits the list into an edit and enable/disable group and a create and
    // delete group. Entries keep the order written here.
    return new ITreeConfigActionItem[]
    {
     new EditGameAction(),
     new EnableDisableRemoteGameAction(),
     new ActionSeparator(),
     new CreateExternalGameTreeAction(),
     new DeleteExternalGameAction()
    };
   }
  }
 }
}
