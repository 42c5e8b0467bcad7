// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Controls
{
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}
