namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <inheritdoc />
    public class PokerTournamentStatisticsHistoryReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <inheritdoc />
        public override string Title => "Tournaments history";

        /// <inheritdoc />
        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_STATISTICS_HISTORY;

        /// <inheritdoc />
        public override Type TargetObjectType => typeof(PokerTournamentStatisticsHistoryReport);

        /// <inheritdoc />
        public override Type FilterReportType => typeof(PokerTournamentStatisticsHistoryReportFilter);

        /// <inheritdoc />
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Tournament statistics by buy-in tournaments history (Server Explorer)");

        /// <inheritdoc />
        public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
        {
            new PokerTournamentStatisticsHandHistoryReportDescriptor()
        };
    }
}
