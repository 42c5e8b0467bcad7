// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ChangingEventArgs (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An edit value about to change; setting Cancel keeps the old one.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; set; }
    }
}
