// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An edited value failed its check; the handler chooses how the failure is shown.</summary>
    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, object value)
        {
            ErrorText = errorText;
            Value = value;
        }

        public string ErrorText { get; set; }

        public object Value { get; }

        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
}
