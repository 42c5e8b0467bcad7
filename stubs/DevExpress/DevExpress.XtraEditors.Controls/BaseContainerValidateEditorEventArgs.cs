// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An edited value is being checked; a handler may change it or mark it invalid.</summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        public bool Valid { get; set; } = true;

        public string ErrorText { get; set; }
    }
}
