// Stand-in for the DevExpress type DevExpress.XtraScheduler.Drawing.TimeCell (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler.Drawing
{
    /// <summary>A time cell of a scheduler view.</summary>
    public class TimeCell
    {
        public bool Selected { get; set; }
    }
}
