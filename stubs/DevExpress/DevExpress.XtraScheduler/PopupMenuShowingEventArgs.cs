// Stand-in for the DevExpress type DevExpress.XtraScheduler.PopupMenuShowingEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraScheduler
{
    /// <summary>A scheduler's context menu is about to show.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(SchedulerPopupMenu menu)
        {
            Menu = menu;
        }

        public SchedulerPopupMenu Menu { get; }
    }
}
