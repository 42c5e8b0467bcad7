// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavGroupCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar
{
    /// <summary>The groups of a nav bar.</summary>
    public class NavGroupCollection : Collection<NavBarGroup>
    {
        private readonly NavBarControl owner;

        public NavGroupCollection(NavBarControl owner)
        {
            this.owner = owner;
        }

        /// <summary>Adds a new, empty group.</summary>
        public NavBarGroup Add()
        {
            var group = new NavBarGroup();
            Add(group);
            return group;
        }

        protected override void InsertItem(int index, NavBarGroup item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.ShowGroups();
        }
    }
}
