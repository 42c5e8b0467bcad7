// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Asks for (or hands over) the value of an unbound column's cell.</summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }

        public int ListSourceRowIndex { get; }

        public object Row { get; }

        public object Value { get; set; }

        public bool IsGetData { get; }

        public bool IsSetData => !IsGetData;
    }
}
