// Stand-in for the DevExpress type DevExpress.Xpf.Grid.ClipboardRowPastingEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    public delegate void ClipboardRowPastingEventHandler(object sender, ClipboardRowPastingEventArgs e);
}
