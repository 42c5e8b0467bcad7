// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>The part of a grid view at a point.</summary>
    public enum GridHitTest
    {
        None,
        RowCell,
        Row,
        Column,
        RowIndicator,
        Footer
    }
}
