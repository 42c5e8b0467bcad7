// Stand-in for the DevExpress type DevExpress.XtraScheduler.TimeScale (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>A scale of a timeline view.</summary>
    public class TimeScale
    {
        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;
    }
}
