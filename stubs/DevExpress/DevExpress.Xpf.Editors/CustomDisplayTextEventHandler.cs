// Stand-in for the DevExpress type DevExpress.Xpf.Editors.CustomDisplayTextEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors
{
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}
