// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ViewInfo.FieldHeightEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class FieldHeightEventArgs : EventArgs
    {
    }
}
