// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.Events.CustomRecordDisplayTextEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
    /// <summary>Lets the text shown for a cell be set.</summary>
    public class CustomRecordDisplayTextEventArgs : EventArgs
    {
        public CustomRecordDisplayTextEventArgs(BaseRow row, int record, object value, string displayText)
        {
            Row = row;
            Record = record;
            Value = value;
            DisplayText = displayText;
        }

        public BaseRow Row { get; }

        public int Record { get; }

        public object Value { get; }

        public string DisplayText { get; set; }
    }
}
