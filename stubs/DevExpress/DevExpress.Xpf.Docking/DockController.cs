// Stand-in for the DevExpress type DevExpress.Xpf.Docking.DockController (not served here), written from the callers in this tree: called members only.
using DevExpress.Xpf.Docking.Base;

namespace DevExpress.Xpf.Docking
{
    /// <summary>Closes items of its dock layout manager.</summary>
    public class DockController : IDockController
    {
        private readonly DockLayoutManager manager;

        public DockController(DockLayoutManager manager)
        {
            this.manager = manager;
        }

        /// <summary>Removes the item from the group holding it and raises DockItemClosed.</summary>
        public bool Close(BaseLayoutItem item)
        {
            LayoutGroup group = FindGroup(manager.LayoutRoot, item);
            if (group == null)
                return false;
            group.Items.Remove(item);
            if (manager.ActiveDockItem == item)
                manager.ActiveDockItem = null;
            manager.RaiseDockItemClosed(new DockItemClosedEventArgs(item));
            return true;
        }

        private static LayoutGroup FindGroup(LayoutGroup group, BaseLayoutItem item)
        {
            if (group == null)
                return null;
            if (group.Items.Contains(item))
                return group;
            foreach (BaseLayoutItem child in group.Items)
            {
                LayoutGroup found = FindGroup(child as LayoutGroup, item);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
