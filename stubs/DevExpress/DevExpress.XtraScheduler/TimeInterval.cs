// Stand-in for the DevExpress type DevExpress.XtraScheduler.TimeInterval (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraScheduler
{
    /// <summary>A span of time.</summary>
    public class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public DateTime Start { get; }

        public DateTime End { get; }

        public bool Contains(DateTime date)
        {
            return date >= Start && date <= End;
        }
    }
}
