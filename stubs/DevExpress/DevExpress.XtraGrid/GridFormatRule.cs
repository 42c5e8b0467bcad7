// Stand-in for the DevExpress type DevExpress.XtraGrid.GridFormatRule (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    /// <summary>A rule that colours the cells of a column: here, its unique or duplicate values.</summary>
    public class GridFormatRule
    {
        public GridColumn Column { get; set; }

        public AppearanceDefault Appearance { get; set; }

        public FormatConditionUniqueDuplicateType UniqueDuplicateType { get; set; }
    }
}
