// Stand-in for the DevExpress type DevExpress.XtraScheduler.Drawing.CustomDrawObjectEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler.Drawing
{
    public delegate void CustomDrawObjectEventHandler(object sender, CustomDrawObjectEventArgs e);
}
