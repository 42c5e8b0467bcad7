/*
 * Tells DisableScheduleViewModel that repeat settings changed, and whether they are free of
 * critical errors.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods
{
    internal class RepeatScheduleChangedMessage
    {
        public RepeatScheduleChangedMessage(bool isValid)
        {
            IsValid = isValid;
        }

        public bool IsValid { get; }
    }
}
