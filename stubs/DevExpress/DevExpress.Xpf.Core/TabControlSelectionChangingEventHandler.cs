// Stand-in for the DevExpress type DevExpress.Xpf.Core.TabControlSelectionChangingEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Core
{
    public delegate void TabControlSelectionChangingEventHandler(object sender, TabControlSelectionChangingEventArgs e);
}
