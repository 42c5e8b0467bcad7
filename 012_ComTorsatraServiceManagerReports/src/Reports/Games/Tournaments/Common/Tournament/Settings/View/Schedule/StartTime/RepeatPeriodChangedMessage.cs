/*
 * Message that carries a new repeat period as a TimeSpan, which is fixed when it is built.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime
{
    public class RepeatPeriodChangedMessage
    {
        public RepeatPeriodChangedMessage(TimeSpan period)
        {
            Period = period;
        }

        public TimeSpan Period { get; }
   }
}
