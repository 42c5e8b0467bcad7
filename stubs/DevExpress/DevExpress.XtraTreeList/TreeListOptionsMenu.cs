// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListOptionsMenu (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    /// <summary>Which context menus a tree list shows.</summary>
    public class TreeListOptionsMenu
    {
        public bool EnableFooterMenu { get; set; } = true;

        public bool ShowAutoFilterRowItem { get; set; } = true;

        public bool EnableColumnMenu { get; set; } = true;

        public bool EnableNodeMenu { get; set; } = true;
    }
}
