// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>How the focus is framed.</summary>
    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus
    }
}
