// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ChangingEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}
