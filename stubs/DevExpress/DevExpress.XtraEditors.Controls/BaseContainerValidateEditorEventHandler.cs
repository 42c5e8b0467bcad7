// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
