// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.CloseUpEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A drop-down is closing; AcceptValue decides whether <see cref="Value"/> becomes the edit value.</summary>
    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue, PopupCloseMode closeMode)
        {
            Value = value;
            AcceptValue = acceptValue;
            CloseMode = closeMode;
        }

        public object Value { get; set; }

        public bool AcceptValue { get; set; }

        public PopupCloseMode CloseMode { get; }
    }
}
