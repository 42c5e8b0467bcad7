// Stand-in for the DevExpress type DevExpress.XtraTreeList.PopupMenuShowingEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraTreeList.Menu;

namespace DevExpress.XtraTreeList
{
    /// <summary>A tree list's context menu is about to show.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(TreeListMenu menu)
        {
            Menu = menu;
        }

        public TreeListMenu Menu { get; }

        /// <summary>Where the menu is asked for, in the tree list's coordinates.</summary>
        public System.Drawing.Point Point { get; set; }
    }
}
