// Stand-in for the DevExpress type DevExpress.XtraScheduler.TimeScaleWeek (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>The week scale.</summary>
    public class TimeScaleWeek : TimeScale
    {
    }
}
