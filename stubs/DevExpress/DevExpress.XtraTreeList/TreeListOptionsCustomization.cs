// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListOptionsCustomization (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    /// <summary>What the user may change in a tree list.</summary>
    public class TreeListOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;

        public bool AllowColumnResizing { get; set; } = true;

        public bool AllowQuickHideColumns { get; set; } = true;

        public bool ShowBandsInCustomizationForm { get; set; } = true;

        public bool AllowFilter { get; set; } = true;

        public bool AllowSort { get; set; } = true;
    }
}
