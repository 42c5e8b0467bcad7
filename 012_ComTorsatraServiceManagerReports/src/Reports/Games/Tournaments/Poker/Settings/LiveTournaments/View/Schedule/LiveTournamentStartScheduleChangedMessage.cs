/*
 * Carries a start date and time, its zone, and whether the start editor had no validation errors,
 * from the start editor to the announcement view model.
 */
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule
{
    internal class LiveTournamentStartScheduleChangedMessage
    {
        public LiveTournamentStartScheduleChangedMessage(LocalDateTime startDate, DateTimeZone timeZone, bool isValid)
        {
            StartDate = startDate;
            TimeZone = timeZone;
            IsValid = isValid;
        }

        public LocalDateTime StartDate { get; }
        public DateTimeZone TimeZone { get; }
        public bool IsValid { get; }
    }
}
