/*
 * Sends one scheduled start for a single tournament to the enable-tournament service, built from
 * the date-time and time zone chosen in a nested StartDateTimeLiveTournamentViewModel. The
 * constructor wraps the supplied openSetting callback in a command that runs it and then closes
 * this dialog. Save, run through the AsyncSaveViewModel base, builds the arguments and reports the
 * service result's IsLoaded flag through OnSave.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DevExpress.Mvvm;
using NodaTime;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.EnableLiveTournamentSchedule
{
    internal class EnableLiveTournamentSheduleViewModel : AsyncSaveViewModel
    {
        private readonly EnableTounamentService service;
        private readonly BLBaseGUID tournamentId;

        public EnableLiveTournamentSheduleViewModel(StartDateTimeLiveTournamentViewModel viewModel,
            EnableTounamentService service, Action openSetting, string buttonCaption, BLBaseGUID tournamentId)
        {
            this.service = service;
            this.tournamentId = tournamentId;
            StartDateTimeLiveTournamentViewModel = viewModel;
            OpenSettingCommand = new DelegateCommand(() =>
            {
                openSetting();
                // Runs only after openSetting has returned, so the dialog stays open while that
                // callback executes.
                Close();
            });

            SettingCaption = buttonCaption;
        }

        public StartDateTimeLiveTournamentViewModel StartDateTimeLiveTournamentViewModel { get; }

        public string SettingCaption { get; set; }

        public ICommand OpenSettingCommand { get; }

        protected override async Task Save()
        {
            var liveTournamentArgs = GetLiveTournamentArgs();
            OnSave((await service.Save(liveTournamentArgs)).IsLoaded);
        }

        private BLEnableTournamentArgs GetLiveTournamentArgs()
        {
            // The zone comes from the selected time zone item, which is dereferenced without a
            // check.
            var timeZone = StartDateTimeLiveTournamentViewModel.TimeZoneViewModel.SelectedTimeZoneItem.TimeZone;
            var date = StartDateTimeLiveTournamentViewModel.StartDateTime;

            // NodaTime's InZoneStrictly throws when the local start time is skipped or ambiguous
            // in the zone, such as inside a daylight-saving gap or overlap, so Save fails rather
            // than shifting the time. The schedule holds exactly one start, and the last argument
            // is passed as null.
            return new BLEnableTournamentArgs(tournamentId, timeZone,
                new[] { date.InZoneStrictly(timeZone) }, null);
        }
    }
}
