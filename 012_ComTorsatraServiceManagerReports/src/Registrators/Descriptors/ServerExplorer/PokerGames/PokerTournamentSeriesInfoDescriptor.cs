namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <inheritdoc />
    public class PokerTournamentSeriesInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <inheritdoc />
        public override string Title => "Poker satellite series";

        /// <inheritdoc />
        public override MethodId LoadingMethodId => MethodIdCM.LIST_POKER_TOURNAMENT_SERIES;

        /// <inheritdoc />
        public override Type TargetObjectType => typeof(BLPokerTournamentSeriesInfo);

        /// <inheritdoc />
        public override Type FilterReportType => typeof(BLPokerTournamentSeriesFilter);

        /// <inheritdoc />
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker satellite series");

        /// <inheritdoc />
        public override Type DefaultActionType => typeof(EditSatelliteSeriesAction);

        /// <inheritdoc />
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditSatelliteSeriesAction(),
            new EnableSatelliteSeriesAction(),
            new DisableSatelliteSeriesAction(),
            new ActionSeparator(),
            new CloneSatelliteSeriesAction()
        };
    }
}
