/*
 * Describes the game machines list, which GET_SLOT_MACHINE_LIST fills with BLGameMachine rows
 * under BLGameMachineFilter. Besides a six-action menu, it declares the machine history report as
 * a child through ReportTree. The casino games folder does not list that history report directly.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameMachineHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames
{
  public class GameMachineDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "Game machines list";

    public override MethodId LoadingMethodId => MethodIdCM.GET_SLOT_MACHINE_LIST;

    public override Type TargetObjectType => typeof(BLGameMachine);

    public override Type FilterReportType => typeof(BLGameMachineFilter);

    public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Casino game machines list");

    /// <summary>
    /// Each read of ReportTree returns a new array holding a new GameMachineHistoryDescriptor.
    /// </summary>
    public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
      {
        new GameMachineHistoryDescriptor()
      };

    public override Type DefaultActionType => typeof(EditGameMachineAction);

    /// <summary>
    /// Six actions are split by five ActionSeparator entries, one between every pair, so each
    /// action forms its own group. EditGameMachineAction comes first and is also DefaultActionType.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
      {
        new EditGameMachineAction()
        , new ActionSeparator()
        , new EnableDisableGameMachineAction()
        , new ActionSeparator()
        , new ReserveSlotMachineAction()
        , new ActionSeparator()
        , new ResetGameMachineAction()
        , new ActionSeparator()
        , new TestModeAction()
        , new ActionSeparator()
        , new ViewGameMachineStatisticsAction()
      };
  }
}
