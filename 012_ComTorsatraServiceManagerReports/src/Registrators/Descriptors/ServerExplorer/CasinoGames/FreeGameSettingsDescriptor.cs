/*
 * Describes the free money games settings report. GET_FREE_GAME_SETTINGS loads BLFreeGameSettings,
 * shown as a card with a hidden, empty filter.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.FreeGames;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames
{
  public class FreeGameSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "Free money games";

    public override bool VisibleFilter => false;

    public override bool IsShowAsCard => true;

    public override MethodId LoadingMethodId => MethodIdCM.GET_FREE_GAME_SETTINGS;

    public override Type TargetObjectType => typeof(BLFreeGameSettings);

    public override Type FilterReportType => typeof(BLEmptyFilter);

    /// <summary>
    /// The permission key reads differently from Title, so it cannot be built from the title text.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Free money casino games");

    /// <summary>
    /// The single entry and DefaultActionType both name EditFreeGameSettings, so renaming that type
    /// means changing both lines.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
      {
        new EditFreeGameSettings()
      };

    public override Type DefaultActionType => typeof(EditFreeGameSettings);
  }
}
