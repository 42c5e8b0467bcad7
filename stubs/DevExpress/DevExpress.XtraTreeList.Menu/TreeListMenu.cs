// Stand-in for the DevExpress type DevExpress.XtraTreeList.Menu.TreeListMenu (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraTreeList.Menu
{
    /// <summary>A context menu of a tree list; each item's Tag holds its string id.</summary>
    public class TreeListMenu
    {
        public TreeListMenu(TreeListMenuType menuType)
        {
            MenuType = menuType;
        }

        public TreeListMenuType MenuType { get; }

        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
    }
}
