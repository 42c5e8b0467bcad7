// Stand-in for the DevExpress type DevExpress.XtraTreeList.Menu.TreeListMenuType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList.Menu
{
    public enum TreeListMenuType
    {
        Column,
        Node,
        Footer
    }
}
