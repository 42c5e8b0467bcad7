// Stand-in for the DevExpress type DevExpress.XtraGrid.FilterEditor.GridFilterColumn (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.FilterEditor
{
    /// <summary>A grid column offered by the filter editor.</summary>
    public class GridFilterColumn : FilterColumn
    {
        public GridFilterColumn(GridColumn column)
        {
            Column = column;
            FieldName = column.FieldName;
            ColumnCaption = column.GetCaption();
        }

        public GridColumn Column { get; }
    }
}
