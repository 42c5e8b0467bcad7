// Stand-in for the DevExpress type DevExpress.XtraScheduler.SelectionBarOptions (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>The selection bar of a timeline view.</summary>
    public class SelectionBarOptions
    {
        public bool Visible { get; set; } = true;
    }
}
