// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListOptionsBehavior (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    /// <summary>What a tree list lets the user do.</summary>
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;

        public bool EnableFiltering { get; set; }

        public bool AllowRecursiveNodeChecking { get; set; }

        public bool AllowIndeterminateCheckState { get; set; }

        public bool AllowExpandOnDblClick { get; set; } = true;

        public TreeListEditorShowMode EditorShowMode { get; set; }

        public bool KeepSelectedOnClick { get; set; } = true;

        public bool ResizeNodes { get; set; } = true;
    }
}
