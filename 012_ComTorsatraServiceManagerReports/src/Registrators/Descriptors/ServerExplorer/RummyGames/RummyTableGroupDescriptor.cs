/*
 * Describes the rummy table groups settings list. It loads BLRummyTableGroup rows through
 * GET_RUMMY_TABLE_GROUP_LIST with BLRummyTableGroupFilter. It offers edit/view as the default
 * action, plus enable and disable actions. RummyGamesFolder places it inside the "Settings"
 * subfolder.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
 public class RummyTableGroupDescriptor : ReportDescriptor, ITreeConfigReportItem
 {
  public override string Title
  {
   get { return "Rummy table groups"; }
  }

  public override MethodId LoadingMethodId
  {
   get { return MethodIdCM.GET_RUMMY_TABLE_GROUP_LIST; }
  }

  public override Type TargetObjectType
  {
   get { return typeof(BLRummyTableGroup); }
  }

  public override Type FilterReportType
  {
   get { return typeof(BLRummyTableGroupFilter); }
  }

  public override PermissionsInfo PermissionsInfo
  {
   get { return new PermissionsInfo("Rummy table groups"); }
  }

  public override IList<ITreeConfigActionItem> ActionTree
  {
   get
   {
    // A separator keeps edit/view apart from the enable and disable pair. The disable action
    // directly follows the enable action, with no separator between them.
    return new ITreeConfigActionItem[]
    {
     new EditViewRummyTableGroupAction(),
     new ActionSeparator(),
     new EnableRumyTableGroupAction(),
     new DisableRumyTableGroupAction()
    };
   }
  }

  /// <summary>
  /// EditViewRummyTableGroupAction is also the first entry in ActionTree.
  /// </summary>
  public override Type DefaultActionType
  {
   get { return typeof(EditViewRummyTableGroupAction); }
  }
 }
}
