// Stand-in for the DevExpress type DevExpress.Xpf.Editors.EditValueChangingEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Editors
{
    /// <summary>An edit value about to change; IsCancel keeps the old one.</summary>
    public class EditValueChangingEventArgs : RoutedEventArgs
    {
        public EditValueChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; }

        public bool IsCancel { get; set; }
    }
}
