// Stand-in for the DevExpress type DevExpress.Xpf.Grid.CustomColumnDisplayTextEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Lets a cell's shown text be set.</summary>
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public ColumnBase Column { get; set; }

        public object Value { get; set; }

        public string DisplayText { get; set; }
    }
}
