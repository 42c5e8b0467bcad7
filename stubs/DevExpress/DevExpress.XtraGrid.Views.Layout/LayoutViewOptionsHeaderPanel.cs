// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.LayoutViewOptionsHeaderPanel (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>The buttons of a layout view's header panel.</summary>
    public class LayoutViewOptionsHeaderPanel
    {
        public bool ShowCarouselModeButton { get; set; } = true;

        public bool ShowColumnModeButton { get; set; } = true;

        public bool ShowCustomizeButton { get; set; } = true;

        public bool ShowMultiColumnModeButton { get; set; } = true;

        public bool ShowMultiRowModeButton { get; set; } = true;

        public bool ShowPanButton { get; set; } = true;

        public bool ShowRowModeButton { get; set; } = true;

        public bool ShowSingleModeButton { get; set; } = true;
    }
}
