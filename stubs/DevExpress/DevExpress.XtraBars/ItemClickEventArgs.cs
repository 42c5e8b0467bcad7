// Stand-in for the DevExpress type DevExpress.XtraBars.ItemClickEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraBars
{
    /// <summary>A click on a bar item.</summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }

        public BarItemLink Link { get; }
    }
}
