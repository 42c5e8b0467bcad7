/*
 * Opens the window for enabling a live poker tournament that runs once. Call picks an edit or view
 * caption from the settings logic and wraps a repository for the tournament's server in an
 * enabling service. It then builds a view model whose start date comes from the tournament's once
 * schedule. The window's settings button is wired to OpenSetting, which hands back to the same
 * settings logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.EnableLiveTournamentSchedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    /// <summary>
    /// Command for enabling live tournament.
    /// </summary>
    class EnableLiveTournamentActionLogic
    {
        private readonly EnableLiveTournamentSettingActionLogic openSettingLogic;
        private readonly BLLivePokerTournament tournament;

        public EnableLiveTournamentActionLogic(BLLivePokerTournament tournament,
            EnableLiveTournamentSettingActionLogic openSettingLogic)
        {
            this.tournament = tournament;
            this.openSettingLogic = openSettingLogic;
        }

        public void Call()
        {
            // The button reads as edit only when the user holds the edit permission and the
            // tournament status allows editing; otherwise it reads as view.
            string buttonCaption = openSettingLogic.EditSettingEnabled(tournament) ?
                Resources.EDIT_SETTING : Resources.VIEW_SETTING;

            IServer server = tournament.Server;
            var tournamentRepository = new TournamentRepository(server);
            var enableTournamentService = new EnableTounamentService(tournamentRepository);

            var onceTournamentViewModel = GetOnceTournamentViewModel(enableTournamentService, buttonCaption, SessionDataCache.Instance[server].TimeZoneIds);
            var window = new EnableLiveTournamentSheduleWindow(onceTournamentViewModel);
            window.Show();
        }

        private EnableLiveTournamentSheduleViewModel GetOnceTournamentViewModel(EnableTounamentService enableTournamentService
            , string buttonCaption, IReadOnlyCollection<string> timeZoneIds)
        {
            var dateTimeViewModel = new StartDateTimeLiveTournamentViewModel(null, timeZoneIds);

            // The schedule must be a once schedule, or the cast throws; only its first start date
            // is shown, and an empty StartDates list makes First throw.
            var schedule = (BLOnceSchedule)tournament.Schedule;
            dateTimeViewModel.SetDates(schedule.StartDates.First(), schedule.TimeZone);

            return new EnableLiveTournamentSheduleViewModel(dateTimeViewModel, enableTournamentService
                , OpenSetting, buttonCaption, tournament.Guid);
        }

        /// <summary>
        /// Passed to the view model as the settings callback, delegating to the settings logic so
        /// the tournament identifier and status captured there are used.
        /// </summary>
        private void OpenSetting()
        {
            openSettingLogic.CallActionLogic();
        }
    }
}
