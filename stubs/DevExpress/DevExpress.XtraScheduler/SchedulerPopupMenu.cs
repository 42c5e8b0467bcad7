// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerPopupMenu (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;

namespace DevExpress.XtraScheduler
{
    /// <summary>A scheduler's context menu, listed by item id.</summary>
    public class SchedulerPopupMenu
    {
        public List<SchedulerMenuItemId> ItemIds { get; } = new List<SchedulerMenuItemId>();

        public void RemoveMenuItem(SchedulerMenuItemId id)
        {
            ItemIds.Remove(id);
        }
    }
}
