// Stand-in for the DevExpress type DevExpress.XtraScheduler.PopupMenuShowingEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraScheduler
{
    public class PopupMenuShowingEventArgs : EventArgs
    {
    }
}
