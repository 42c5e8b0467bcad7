/*
 * Arguments that pair a schedule with an optional starting point; fromDate may be null.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGetTournamentScheduleNextStartArgs
    {
        public Nullable<DateTime> fromDate;
        public TBaseSchedule schedule;
    }
}
