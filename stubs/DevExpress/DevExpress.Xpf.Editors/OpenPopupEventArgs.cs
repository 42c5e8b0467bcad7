// Stand-in for the DevExpress type DevExpress.Xpf.Editors.OpenPopupEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A drop-down is about to open; Cancel keeps it closed.</summary>
    public class OpenPopupEventArgs : RoutedEventArgs
    {
        public bool Cancel { get; set; }
    }
}
