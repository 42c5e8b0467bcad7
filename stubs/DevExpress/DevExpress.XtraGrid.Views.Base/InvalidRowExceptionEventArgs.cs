// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A row failed its check; the handler chooses how the failure is shown.</summary>
    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(string errorText, object row)
        {
            ErrorText = errorText;
            Row = row;
        }

        public string ErrorText { get; set; }

        public object Row { get; }

        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
}
