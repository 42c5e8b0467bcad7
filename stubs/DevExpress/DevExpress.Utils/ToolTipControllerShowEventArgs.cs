// Stand-in for the DevExpress type DevExpress.Utils.ToolTipControllerShowEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Utils
{
    public class ToolTipControllerShowEventArgs : EventArgs
    {
    }
}
