/*
 * Describes the game rounds list, which GET_GAME_ROUND_LIST fills with BLGameRound rows under
 * BLGameRoundFilter. It is not in the casino games folder list but is the child report of
 * GameSessionDescriptor.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames
{
  public class GameRoundDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "Game rounds list";

    public override MethodId LoadingMethodId => MethodIdCM.GET_GAME_ROUND_LIST;

    public override Type TargetObjectType => typeof(BLGameRound);

    public override Type FilterReportType => typeof(BLGameRoundFilter);

    public override PermissionsInfo PermissionsInfo => new PermissionsInfo(new[] { "Game rounds list" });

    /// <summary>
    /// The detailed round history view is both the only action and the default one.
    /// </summary>
    public override Type DefaultActionType => typeof(ViewDetailedCasinoGameRoundHistoryAction);

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
      {
        new ViewDetailedCasinoGameRoundHistoryAction()
      };
  }
}
