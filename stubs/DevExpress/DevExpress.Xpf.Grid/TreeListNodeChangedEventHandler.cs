// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeListNodeChangedEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    public delegate void TreeListNodeChangedEventHandler(object sender, TreeListNodeChangedEventArgs e);
}
