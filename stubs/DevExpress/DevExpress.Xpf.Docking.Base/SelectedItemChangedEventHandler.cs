// Stand-in for the DevExpress type DevExpress.Xpf.Docking.Base.SelectedItemChangedEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Docking.Base
{
    public delegate void SelectedItemChangedEventHandler(object sender, SelectedItemChangedEventArgs e);
}
