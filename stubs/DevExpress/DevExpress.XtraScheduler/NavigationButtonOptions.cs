// Stand-in for the DevExpress type DevExpress.XtraScheduler.NavigationButtonOptions (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>The captions of the navigation buttons.</summary>
    public class NavigationButtonOptions
    {
        public string PrevCaption { get; set; }

        public string NextCaption { get; set; }
    }
}
