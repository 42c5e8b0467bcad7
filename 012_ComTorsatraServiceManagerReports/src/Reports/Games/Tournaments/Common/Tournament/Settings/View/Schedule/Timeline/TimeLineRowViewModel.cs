/*
 * One row of the schedule timeline, either a planned start or an existing tournament with its
 * status. The start is kept as an Instant, and StartDate is rebuilt from it for whatever zone
 * SetTimeZone receives, so changing the zone never moves the actual moment. For existing
 * tournaments, OpenTournamentCommand opens the tournament through the bean's explorer service.
 */
using System;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using NodaTime;
using NodaTime.Extensions;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Timeline
{
    internal class TimeLineRowViewModel : BaseViewModel
    {
        private string tooltip;
        private DateTime startDate;

        /// <summary>
        /// Planned rows get no PlannedInstant, Status or command, so OpenTournamentCommand stays
        /// null and Status keeps its default.
        /// </summary>
        public TimeLineRowViewModel(ZonedDateTime startZonedDate)
        {
            StartInstant = startZonedDate.ToInstant();
            SetTimeZone(startZonedDate.Zone);
            IsPlanned = true;
            StatusName = "Planned";
        }

        public TimeLineRowViewModel(Instant plannedInstant, ZonedDateTime startZonedDate, BLBaseGUID tournamentId, TournamentStatus status, TournamentSettingsBean bean)
        {
            PlannedInstant = plannedInstant;
            StartInstant = startZonedDate.ToInstant();
            SetTimeZone(startZonedDate.Zone);
            Status = status;
            // Completed and both cancelled states count as finished; all other statuses do not.
            IsFinishedStatus = status == TournamentStatus.CanceledAfter
                               || status == TournamentStatus.CanceledBeforeStart
                               || status == TournamentStatus.Completed;
            // The display name is looked up in the bean's status name table by status.
            StatusName = bean.TournamentStatusNames[status];
            OpenTournamentCommand = new DelegateCommand(() =>
            {
                // The lambda captures bean and tournamentId, so the command opens this row's own
                // tournament when it runs.
                bean.OpenExplorerService.ExploreTournament(tournamentId, ServerConstants.TourneyTypes.Regular);
            });
        }

        public void SetTimeZone(DateTimeZone timeZone)
        {
            // Converts the fixed instant to local wall time in the given zone; for example, the
            // same instant shows an hour later in a zone one hour further east.
            StartDate = StartInstant.InZone(timeZone).ToDateTimeUnspecified();
        }

        public Instant PlannedInstant { get; }

        public Instant StartInstant { get; }

        public bool IsPlanned { get; }

        public DateTime StartDate
        {
            get => startDate;
            private set => SetPropertyValue(ref startDate, value);
        }

        public string Tooltip
        {
            get => tooltip;
            set => SetPropertyValue(ref tooltip, value);
        }

        public TournamentStatus Status { get; }

        public bool IsFinishedStatus { get; }

        public string StatusName { get; }

        public ICommand OpenTournamentCommand { get; }
    }
}
