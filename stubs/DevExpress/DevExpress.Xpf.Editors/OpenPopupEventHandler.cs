// Stand-in for the DevExpress type DevExpress.Xpf.Editors.OpenPopupEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Editors
{
    public delegate void OpenPopupEventHandler(object sender, OpenPopupEventArgs e);
}
