/*
 * Describes a player's casino game sessions: BLGameSessionForPlayer rows loaded with
 * GET_PLAYER_CASINO_GAME_SESSIONS under a PlayerCasinoGameSessionReportFilter. It is the single
 * entry of CasinoGamesFolder and carries GameRoundDescriptor as a child report. Detailed history
 * is the default action, and session statistics follow after a separator.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.CasinoGames
{
    public class GameSessionForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Casino game sessions";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_PLAYER_CASINO_GAME_SESSIONS;

        public override Type TargetObjectType => typeof(BLGameSessionForPlayer);

        public override Type FilterReportType => typeof(PlayerCasinoGameSessionReportFilter);

        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Player casino game sessions (Player Explorer)");

        /// <summary>
        /// A fresh GameRoundDescriptor is built on each read, so the child report is never shared
        /// between reads.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree =>
            new ITreeConfigReportItem[]
            {
                new GameRoundDescriptor()
            };

        public override Type DefaultActionType => typeof(ViewDetailedPlayerCasinoGameSessionHistoryAction);

        /// <summary>
        /// ActionSeparator splits the history view from the statistics action, which is imported
        /// from the casino settings Statistics namespace.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new ViewDetailedPlayerCasinoGameSessionHistoryAction(),
                new ActionSeparator(),
                new ViewPlayerGameSessionStatisticsAction()
            };

        #endregion
    }
}
