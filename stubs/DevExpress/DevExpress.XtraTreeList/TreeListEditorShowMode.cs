// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListEditorShowMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTreeList
{
    /// <summary>When a cell's editor opens.</summary>
    public enum TreeListEditorShowMode
    {
        Default,
        MouseDown,
        MouseUp,
        Click,
        MouseDownFocused,
        DoubleClick
    }
}
