// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Lets the text shown for a cell be set.</summary>
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {

        public CustomColumnDisplayTextEventArgs()
        {
        }

        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
            ListSourceRowIndex = listSourceRowIndex;
        }

        public GridColumn Column { get; }

        public object Value { get; }

        public string DisplayText { get; set; }

        public int ListSourceRowIndex { get; }

        public bool IsForGroupRow { get; set; }
    }
}
