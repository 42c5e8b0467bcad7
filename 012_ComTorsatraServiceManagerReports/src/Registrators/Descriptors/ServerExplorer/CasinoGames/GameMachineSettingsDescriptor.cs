/*
 * Describes the default game machine settings report. GET_SLOT_MACHINE_SETTINGS fills
 * BLGameMachineSettings with the filter hidden and empty. Two actions edit a setting or enable and
 * disable it.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.DefaultGameMachineSettings;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames
{
  public class GameMachineSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "Default game machine settings";

    public override bool VisibleFilter => false;

    public override MethodId LoadingMethodId => MethodIdCM.GET_SLOT_MACHINE_SETTINGS;

    public override Type TargetObjectType => typeof(BLGameMachineSettings);

    public override Type FilterReportType => typeof(BLEmptyFilter);

    public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Default casino game machine settings");

    public override Type DefaultActionType => typeof(EditGameMachineSettingAction);

    /// <summary>
    /// EditGameMachineSettingAction leads the list and is the default. The separator puts
    /// EnableDisableSettingAction in a group of its own.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
      {
        new EditGameMachineSettingAction()
        , new ActionSeparator()
        , new EnableDisableSettingAction()
      };
  }
}
