// Stand-in for the DevExpress type DevExpress.XtraScheduler.VisibilityOptions (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>Whether a part is shown.</summary>
    public class VisibilityOptions
    {
        public bool Visible { get; set; } = true;

        public ResourceNavigatorVisibility Visibility { get; set; }
    }
}
