// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ItemCheckingEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);
}
