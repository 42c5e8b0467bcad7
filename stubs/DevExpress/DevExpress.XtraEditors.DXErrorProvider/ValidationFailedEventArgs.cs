// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.ValidationFailedEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>A control failed its validation rule.</summary>
    public class ValidationFailedEventArgs : EventArgs
    {
        public ValidationFailedEventArgs(Control invalidControl, string errorText)
        {
            InvalidControl = invalidControl;
            ErrorText = errorText;
        }

        public Control InvalidControl { get; }

        public string ErrorText { get; set; }
    }
}
