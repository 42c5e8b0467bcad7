// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.Events.CustomDataEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
    /// <summary>Asks for (or hands over) the value of an unbound row's cell.</summary>
    public class CustomDataEventArgs : EventArgs
    {
        public CustomDataEventArgs(BaseRow row, int listSourceRowIndex, object value, bool isGetData)
        {
            Row = row;
            ListSourceRowIndex = listSourceRowIndex;
            Value = value;
            IsGetData = isGetData;
        }

        public BaseRow Row { get; }

        public int ListSourceRowIndex { get; }

        public object Value { get; set; }

        public bool IsGetData { get; }

        public bool IsSetData => !IsGetData;
    }
}
