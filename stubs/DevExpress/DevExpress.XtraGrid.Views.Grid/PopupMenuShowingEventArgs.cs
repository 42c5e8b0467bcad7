// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A grid view's context menu is about to show; its items may be changed.</summary>
    public class PopupMenuShowingEventArgs : CancelEventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, DXPopupMenu menu, GridHitInfo hitInfo, Point point)
        {
            MenuType = menuType;
            Menu = menu;
            HitInfo = hitInfo;
            Point = point;
        }

        public GridMenuType MenuType { get; }

        public DXPopupMenu Menu { get; set; }

        public GridHitInfo HitInfo { get; }

        public Point Point { get; }

        public bool Allow { get; set; } = true;
    }
}
