// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Lets two rows be compared by the code.</summary>
    public class CustomColumnSortEventArgs : EventArgs
    {
        public GridColumn Column { get; set; }

        public object Value1 { get; set; }

        public object Value2 { get; set; }

        public int ListSourceRowIndex1 { get; set; }

        public int ListSourceRowIndex2 { get; set; }

        public ColumnSortOrder SortOrder { get; set; }

        public int Result { get; set; }

        public bool Handled { get; set; }

        public object RowObject1 { get; set; }

        public object RowObject2 { get; set; }
    }
}
