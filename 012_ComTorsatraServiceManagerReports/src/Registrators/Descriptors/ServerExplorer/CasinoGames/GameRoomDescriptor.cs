/*
 * Describes the game rooms list, which GET_GAME_ROOMS_LIST fills with BLGameRoom rows under
 * BLGameRoomFilter. Its action menu covers editing, resetting, viewing statistics and enabling or
 * disabling a room.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames
{
  public class GameRoomDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "Game rooms list";

    public override MethodId LoadingMethodId => MethodIdCM.GET_GAME_ROOMS_LIST;

    public override Type TargetObjectType => typeof(BLGameRoom);

    public override Type FilterReportType => typeof(BLGameRoomFilter);

    public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Casino game rooms list");

    public override Type DefaultActionType => typeof(EditGameRoomAction);

    /// <summary>
    /// Enable and disable are two separate actions placed together with no separator between them.
    /// The machine list, by contrast, uses one EnableDisableGameMachineAction. Edit comes first and
    /// matches DefaultActionType.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
      {
        new EditGameRoomAction()
        , new ActionSeparator()
        , new ResetGameRoomAction()
        , new ActionSeparator()
        , new ViewGameRoomStatisticsAction()
        , new ActionSeparator()
        , new EnableGameRoomAction()
        , new DisableGameRoomAction()
      };
  }
}
