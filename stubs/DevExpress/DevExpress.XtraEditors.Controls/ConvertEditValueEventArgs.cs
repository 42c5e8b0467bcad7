// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Lets an edit value be converted; Handled keeps the converted <see cref="Value"/>.</summary>
    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        public bool Handled { get; set; }
    }
}
