// Stand-in for the DevExpress type DevExpress.XtraTreeList.DrawFocusRectStyle (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus
    }
}
