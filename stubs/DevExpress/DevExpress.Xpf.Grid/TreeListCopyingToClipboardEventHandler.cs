// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeListCopyingToClipboardEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    public delegate void TreeListCopyingToClipboardEventHandler(object sender, TreeListCopyingToClipboardEventArgs e);
}
