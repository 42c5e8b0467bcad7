// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeList.TreeListNodeEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Grid.TreeList
{
    public delegate void TreeListNodeEventHandler(object sender, TreeListNodeEventArgs e);
}
