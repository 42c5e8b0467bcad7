// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.OpenLinkEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A link editor is about to open its link; Handled stops the default opening.</summary>
    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue)
        {
            EditValue = editValue;
        }

        public object EditValue { get; set; }

        public bool Handled { get; set; }
    }
}
