// Stand-in for the DevExpress type DevExpress.XtraScheduler.TimeScaleDay (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>The day scale.</summary>
    public class TimeScaleDay : TimeScale
    {
    }
}
