// Stand-in for the DevExpress type DevExpress.Utils.ToolTipControllerShowEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A tooltip about to show; its text may change, or Show set false.</summary>
    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }

        public ToolTipType ToolTipType { get; set; }

        public Control SelectedControl { get; set; }

        public bool Show { get; set; } = true;
    }
}
