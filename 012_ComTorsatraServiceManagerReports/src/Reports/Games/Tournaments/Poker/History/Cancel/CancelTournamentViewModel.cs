/*
 * Backs the cancel-tournament dialog. The constructor builds a CancelTournament from the selection
 * and exposes its mode as three flags, plus display data taken from the first tournament. Load
 * runs only in single before-start mode: it turns on delayed hiding and fills the timeout from
 * CanceledTournamentTimeoutService. Save copies the user's hiding choice and message into the
 * CancelTournament, sends it through the repository and passes IsLoaded to OnSave.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Status = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.TournamentStatus;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel
{
    class CancelTournamentViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        public bool IsSingleBeforeStartMode { get; }
        public bool IsSingleAfterStartMode { get; }
        public bool IsMultipleMode { get; }

        public string TournamentType { get; }
        public string TournamentTypeLower { get; }

        public string TournamentName => tournament.Name;
        public string TournamentStatusName => tournament.StatusName;
        public int TournamentCount { get; }
        public int ActiveTournamentCount { get; }


        readonly CancelTournament cancelTournament;
        readonly TournamentRepository repository;
        readonly ITournamentHistory tournament;

        bool hideAfterTimeout;
        int timeoutInMinutes;
        bool hideImmediately;
        string message;

        public bool HideAfterTimeout
        {
            get { return hideAfterTimeout; }
            set
            {
                // The timeout rule depends on this flag, so changing it re-runs validation of
                // TimeoutInMinutes.
                if (SetPropertyValue(ref hideAfterTimeout, value))
                    Validate(nameof(TimeoutInMinutes));
            }
        }

        public int TimeoutInMinutes
        {
            get { return timeoutInMinutes; }
            set { SetPropertyValue(ref timeoutInMinutes, value); }
        }

        public bool HideImmediately
        {
            get { return hideImmediately; }
            set { SetPropertyValue(ref hideImmediately, value); }
        }

        public string Message
        {
            get { return message; }
            set { SetPropertyValue(ref message, value); }
        }


        public CancelTournamentViewModel(IReadOnlyList<ITournamentHistory> tournaments, IReadOnlyDictionary<BLBaseGUID, string> tournamentTypeNames, TournamentRepository repository)
        {
            // Throws for a null or empty list before tournaments.First() below can run.
            cancelTournament = new CancelTournament(tournaments);
            this.repository = repository;
            IsSingleBeforeStartMode = cancelTournament.Mode == CancelTournamentMode.SingleBeforeStart;
            IsSingleAfterStartMode = cancelTournament.Mode == CancelTournamentMode.SingleAfterStart;
            IsMultipleMode = cancelTournament.Mode == CancelTournamentMode.Multiple;

            tournament = tournaments.First();
            // The type name comes from the first tournament only. The indexer throws
            // KeyNotFoundException when that type is missing from the map.
            TournamentType = tournamentTypeNames[tournament.TourneyType];
            TournamentTypeLower = TournamentType.ToLower();
            TournamentCount = tournaments.Count;

            // Example: three tournaments, one Running and two Registering, give TournamentCount 3
            // and ActiveTournamentCount 1.
            var activeStatus = new[] { Status.LateRegistration, Status.Running, Status.Paused, Status.Dealing };
            ActiveTournamentCount = tournaments.Count(tourney => activeStatus.Contains(tourney.Status));
        }

        public async Task Load()
        {
            if (cancelTournament.Mode != CancelTournamentMode.SingleBeforeStart)
                return;

            IsLoading = true;
            // Delayed hiding is the default choice in this mode. The fetched timeout replaces
            // CancelTournament's own 15-minute default once Save calls HideAfter.
            HideAfterTimeout = true;
            TimeoutInMinutes = await new CanceledTournamentTimeoutService(repository).GetShowCanceledTournamentsTimeout();
            IsLoading = false;
        }

        protected override async Task Save()
        {
            // Delayed hiding applies only in single before-start mode. Otherwise the
            // HideImmediately flag is passed, and CancelTournament refuses false in before-start
            // mode, so there one of the two options has to be chosen.
            if (IsSingleBeforeStartMode && HideAfterTimeout)
                cancelTournament.HideAfter(TimeoutInMinutes);
            else
                cancelTournament.SetHideImmediately(HideImmediately);

            cancelTournament.Message = Message;
            // The tournament's runtime type is sent along with the cancel request.
            bool isLoaded = (await repository.CancelTournament(cancelTournament, tournament.GetType())).IsLoaded;
            OnSave(isLoaded);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Zero is rejected only while delayed hiding is on, which keeps Save from reaching the
            // zero check in CancelTournament.HideAfter.
            if (propertyName == nameof(TimeoutInMinutes) && HideAfterTimeout && TimeoutInMinutes == 0)
                yield return new ValidationError("Value must be positive", false);
        }
    }
}
