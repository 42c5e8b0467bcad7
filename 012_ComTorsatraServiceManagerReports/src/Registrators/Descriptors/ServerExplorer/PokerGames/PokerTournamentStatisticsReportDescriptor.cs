namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <inheritdoc />
    public class PokerTournamentStatisticsReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <inheritdoc />
        public override string Title => "Tournament statistics by buy-in";

        /// <inheritdoc />
        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_STATISTICS;

        /// <inheritdoc />
        public override Type TargetObjectType => typeof(PokerTournamentStatisticsReport);

        /// <inheritdoc />
        public override Type FilterReportType => typeof(PokerTournamentStatisticsReportFilter);

        /// <inheritdoc />
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Tournament statistics by buy-in (Server Explorer)");

        /// <inheritdoc />
        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_GAMING_STATISTICS_START;

        /// <inheritdoc />
        public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
        {
            new PokerTournamentStatisticsHistoryReportDescriptor()
        };
    }
}
