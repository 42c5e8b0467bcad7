// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListOptionsSelection (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    /// <summary>How a tree list shows the focus and selection.</summary>
    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;

        public bool EnableAppearanceFocusedRow { get; set; } = true;

        public bool MultiSelect { get; set; }
    }
}
