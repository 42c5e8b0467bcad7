// Stand-in for the DevExpress type DevExpress.XtraScheduler.TimeScaleHour (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>The hour scale.</summary>
    public class TimeScaleHour : TimeScale
    {
    }
}
