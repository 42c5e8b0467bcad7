// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListOptionsNavigation (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTreeList
{
    /// <summary>How the focus moves in a tree list.</summary>
    public class TreeListOptionsNavigation
    {
        public bool AutoFocusNewNode { get; set; }
    }
}
