// Stand-in for the DevExpress type DevExpress.Xpf.RichEdit.PopupMenuShowingEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.RichEdit
{
    /// <summary>The rich edit control's context menu is about to show; its items may be changed.</summary>
    public class PopupMenuShowingEventArgs : RoutedEventArgs
    {
        public PopupMenuShowingEventArgs(RichEditPopupMenu menu)
        {
            Menu = menu;
        }

        public RichEditPopupMenu Menu { get; set; }
    }
}
