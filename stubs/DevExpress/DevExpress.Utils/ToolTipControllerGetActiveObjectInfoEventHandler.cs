// Stand-in for the DevExpress type DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);
}
