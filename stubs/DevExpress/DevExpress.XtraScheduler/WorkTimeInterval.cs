// Stand-in for the DevExpress type DevExpress.XtraScheduler.WorkTimeInterval (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraScheduler
{
    /// <summary>The working hours of a day.</summary>
    public class WorkTimeInterval
    {
        public WorkTimeInterval(TimeSpan start, TimeSpan end)
        {
            Start = start;
            End = end;
        }

        public TimeSpan Start { get; }

        public TimeSpan End { get; }
    }
}
