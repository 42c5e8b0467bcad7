// Stand-in for the DevExpress type DevExpress.XtraGrid.FilterEditor.FilterControlEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.FilterEditor
{
    public class FilterControlEventArgs : EventArgs
    {
    }
}
