// Stand-in for the DevExpress type DevExpress.XtraGrid.FilterEditor.FilterControlEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.FilterEditor
{
    /// <summary>A view created its filter editor.</summary>
    public class FilterControlEventArgs : EventArgs
    {
        public FilterControlEventArgs(DevExpress.XtraEditors.FilterControl filterControl)
        {
            FilterControl = filterControl;
        }

        public DevExpress.XtraEditors.FilterControl FilterControl { get; }
    }
}
