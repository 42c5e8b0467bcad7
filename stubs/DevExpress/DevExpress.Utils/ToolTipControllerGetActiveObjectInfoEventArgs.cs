// Stand-in for the DevExpress type DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Asks what tooltip to show at a point of a control; set <see cref="Info"/>.</summary>
    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }

        public Point ControlMousePosition { get; }

        public ToolTipControlInfo Info { get; set; }
    }
}
