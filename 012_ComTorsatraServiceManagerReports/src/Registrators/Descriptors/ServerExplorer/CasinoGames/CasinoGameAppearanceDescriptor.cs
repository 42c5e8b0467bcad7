/*
 * Describes the casino games appearance report. GET_GAME_CLIENT_APPEARANCE_GAMES_LIST fills
 * CasinoGameAppearanceReport rows, with BLEmptyFilter as the filter type and EditSettingsAction as
 * the only and default action.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames
{
  public class CasinoGameAppearanceDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "Casino games appearance";

    public override MethodId LoadingMethodId => MethodIdCM.GET_GAME_CLIENT_APPEARANCE_GAMES_LIST;

    public override Type TargetObjectType => typeof(CasinoGameAppearanceReport);

    /// <summary>
    /// Unlike the other descriptors that use BLEmptyFilter, this one does not set VisibleFilter to
    /// false, so filter visibility stays at the base value.
    /// </summary>
    public override Type FilterReportType => typeof(BLEmptyFilter);

    public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Casino games appearance");

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
      {
        new EditSettingsAction()
      };

    public override Type DefaultActionType => typeof(EditSettingsAction);
  }
}
