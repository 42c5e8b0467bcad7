// Stand-in for the DevExpress type DevExpress.Xpf.Docking.Base.DockItemClosedEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Docking.Base
{
    public delegate void DockItemClosedEventHandler(object sender, DockItemClosedEventArgs e);
}
