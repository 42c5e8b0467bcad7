// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.PopupMenuShowingEventArgs (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>A menu of the filter control is about to show; its items may be changed.</summary>
    public class PopupMenuShowingEventArgs : CancelEventArgs
    {
        public PopupMenuShowingEventArgs(DXPopupMenu menu, FilterControlMenuType menuType, Node currentNode)
        {
            Menu = menu;
            MenuType = menuType;
            CurrentNode = currentNode;
        }

        public DXPopupMenu Menu { get; }

        public FilterControlMenuType MenuType { get; }

        public Node CurrentNode { get; }
    }
}
