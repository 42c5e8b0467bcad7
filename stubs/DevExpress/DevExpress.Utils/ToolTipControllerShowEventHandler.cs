// Stand-in for the DevExpress type DevExpress.Utils.ToolTipControllerShowEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    public delegate void ToolTipControllerShowEventHandler(object sender, ToolTipControllerShowEventArgs e);
}
