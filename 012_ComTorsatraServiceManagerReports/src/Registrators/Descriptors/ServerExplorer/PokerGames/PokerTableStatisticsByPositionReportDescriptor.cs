namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.TableStatisticsByPosition;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <inheritdoc />
    internal class PokerTableStatisticsByPositionReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <inheritdoc />
        public override string Title => "Table statistics by position";

        /// <inheritdoc />
        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TABLE_STATISTICS_BY_POSITION;

        /// <inheritdoc />
        public override Type TargetObjectType => typeof(PokerTableStatisticsByPositionReport);

        /// <inheritdoc />
        public override Type FilterReportType => typeof(PokerTableStatisticsByPositionReportFilter);

        /// <inheritdoc />
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Table statistics by position (Server Explorer)");

        /// <inheritdoc />
        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_GAMING_STATISTICS_START;

        /// <inheritdoc />
        public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
        {
            new PokerTableStatisticsByPositionHandsHistoryReportDescriptor()
        };
    }
}
