/*
 * Describes the casino game sessions report. GET_CASINO_GAME_SESSIONS loads BLGameSessionForServer
 * rows, filtered by CasinoGameSessionReportFilter. It nests the game rounds report as a child and
 * offers two actions.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames
{
  public class GameSessionDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "Casino game sessions";

    public override MethodId LoadingMethodId => MethodIdCM.GET_CASINO_GAME_SESSIONS;

    public override Type TargetObjectType => typeof(BLGameSessionForServer);

    public override Type FilterReportType => typeof(CasinoGameSessionReportFilter);

    public override PermissionsInfo PermissionsInfo => new PermissionsInfo(new[] { "Casino game sessions" });

    /// <summary>
    /// A new array with a new GameRoundDescriptor is built on every read, placing the rounds report
    /// under the sessions report.
    /// </summary>
    public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
      {
        new GameRoundDescriptor()
      };

    public override Type DefaultActionType => typeof(ViewDetailedCasinoGameSessionHistoryAction);

    /// <summary>
    /// The detailed session history view comes first and is the default. A separator sets the
    /// session statistics view apart.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
      {
        new ViewDetailedCasinoGameSessionHistoryAction()
        , new ActionSeparator()
        , new ViewGameSessionStatisticsAction()
      };
  }
}
