// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.LayoutViewOptionsCustomization (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>What the user may change in a layout view.</summary>
    public class LayoutViewOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;

        public bool AllowSort { get; set; } = true;
    }
}
