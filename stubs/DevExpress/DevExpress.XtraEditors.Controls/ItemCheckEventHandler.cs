// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ItemCheckEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}
