// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ClosedEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A drop-down closed.</summary>
    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode)
        {
            CloseMode = closeMode;
        }

        public PopupCloseMode CloseMode { get; }
    }
}
