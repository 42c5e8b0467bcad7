// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCustomDrawCardCaptionEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    public class LayoutViewCustomDrawCardCaptionEventArgs : EventArgs
    {
    }
}
