// Stand-in for the DevExpress type DevExpress.Utils.Menu.DXMenuItemCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.Utils.Menu
{
    /// <summary>The items of a menu, in order.</summary>
    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
        /// <summary>Moves an item to another place.</summary>
        public void Move(DXMenuItem item, int index)
        {
            if (!Remove(item)) return;
            Insert(System.Math.Min(index, Count), item);
        }
    }
}
