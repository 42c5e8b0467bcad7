// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>What a multiple selection selects.</summary>
    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect,
        CheckBoxRowSelect
    }
}
