// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.CellToolTipInfo (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Identifies a grid cell a tool tip is shown for.</summary>
    public class CellToolTipInfo
    {
        public CellToolTipInfo(int rowHandle, GridColumn column, object data)
        {
            RowHandle = rowHandle;
            Column = column;
            Data = data;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public object Data { get; }

        public override bool Equals(object obj)
        {
            return obj is CellToolTipInfo other && other.RowHandle == RowHandle && other.Column == Column;
        }

        public override int GetHashCode()
        {
            return RowHandle ^ (Column?.GetHashCode() ?? 0);
        }
    }
}
