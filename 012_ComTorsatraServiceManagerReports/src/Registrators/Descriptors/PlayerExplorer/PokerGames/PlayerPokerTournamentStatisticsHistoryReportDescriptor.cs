/*
 * Forms the middle level of a three-step chain for one player. The chain runs from tournament
 * statistics by buy-in, to the tournaments-history report, to hands history. It supplies the load
 * method, the row and filter types, the permission label and a banded grid context. Its ReportTree
 * links down to the hands-history descriptor.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    public class PlayerPokerTournamentStatisticsHistoryReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Tournaments history";

        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_STATISTICS_HISTORY;

        public override Type TargetObjectType => typeof(PokerTournamentStatisticsHistoryReport);

        public override Type FilterReportType => typeof(PlayerPokerTournamentStatisticsHistoryReportFilter);

        public override PermissionsInfo PermissionsInfo =>
            new PermissionsInfo("Tournament statistics by buy-in tournaments history (Player Explorer)");

        /// <summary>
        /// This uses the same banded grid context type as its hands-history child, so both levels
        /// are displayed the same way.
        /// </summary>
        public override Type ReportContexType => typeof(BandedGridReportContext);

        /// <summary>
        /// Each read returns a new one-element array holding a new
        /// PlayerPokerTournamentStatisticsHandHistoryReportDescriptor. That child is the only
        /// drill-down from this level.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree =>
          new ITreeConfigReportItem[]
          {
                new PlayerPokerTournamentStatisticsHandHistoryReportDescriptor()
          };
    }
}
