// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.LayoutViewOptionsView (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>How a layout view shows its cards.</summary>
    public class LayoutViewOptionsView
    {
        public bool AllowHotTrackFields { get; set; } = true;

        public bool ShowCardExpandButton { get; set; } = true;

        public bool ShowHeaderPanel { get; set; } = true;

        public ContentAlignment ContentAlignment { get; set; }

        public LayoutViewMode ViewMode { get; set; }
    }
}
