/*
 * Message with no data; receiving it is itself the signal.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Timeline
{
    internal class ScheduleSaveRequestMessage
    {
        public ScheduleSaveRequestMessage()
        {
        }
    }
}
