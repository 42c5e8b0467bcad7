// Stand-in for the DevExpress type DevExpress.Xpf.Editors.ClosePopupEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A drop-down closed, normally or cancelled.</summary>
    public class ClosePopupEventArgs : RoutedEventArgs
    {
        public ClosePopupEventArgs(PopupCloseMode closeMode, object editValue)
        {
            CloseMode = closeMode;
            EditValue = editValue;
        }

        public PopupCloseMode CloseMode { get; }

        public object EditValue { get; set; }
    }
}
