/*
 * A message that carries a single read-only flag saying whether the disabled schedule settings are
 * valid.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Disable
{
    internal class DisableScheduleChangedMessage
    {
        public DisableScheduleChangedMessage(bool isValid) => IsValid = isValid;

        public bool IsValid { get; }
    }
}
