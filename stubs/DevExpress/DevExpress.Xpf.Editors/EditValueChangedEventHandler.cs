// Stand-in for the DevExpress type DevExpress.Xpf.Editors.EditValueChangedEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Editors
{
    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);
}
