/*
 * Links the tournament statistics filter control to the code that loads and saves the selection.
 * The control fills in the three find views during its Init and then invokes Init. Its Save
 * invokes exactly one of the three save actions.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics
{
    internal class TournamentStatisticsFilterBean
    {
        public FindTournamentView FindTournamentView { get; set; }
        public FindTournamentSettingView FindTournamentSettingView { get; set; }
        public FindTournamentSeriesView FindTournamentSeriesView { get; set; }

        /// <summary>
        /// Invoked only after all three find views are assigned. All four actions must be set
        /// before the control calls them, because invoking a null delegate throws.
        /// </summary>
        public Action Init { get; set; }
        public Action SaveTournament { get; set; }
        public Action SaveTournamentSetting { get; set; }
        public Action SaveTournamentSeries { get; set; }
    }
}
