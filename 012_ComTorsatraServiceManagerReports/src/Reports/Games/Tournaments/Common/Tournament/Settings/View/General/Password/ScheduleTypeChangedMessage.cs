/*
 * Carries the chosen schedule with validity flags for its start and repeat parts. The type checks
 * are derived from the schedule's runtime class, so a null schedule makes both false.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password
{
    internal class ScheduleTypeChangedMessage
    {
        public ScheduleTypeChangedMessage(BLBaseSchedule schedule, bool isStartValid, bool isRepeatValid)
        {
            Schedule = schedule;
            IsStartValid = isStartValid;
            IsRepeatValid = isRepeatValid;
        }

        public BLBaseSchedule Schedule { get; }

        public bool IsStartValid { get; }

        public bool IsRepeatValid { get; }

        public bool IsOnceType => Schedule is BLOnceSchedule;

        public bool IsHourlyType => Schedule is BLHourlySchedule;
    }
}
