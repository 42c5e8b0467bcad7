// Stand-in for the DevExpress type DevExpress.Xpf.RichEdit.RichEditPopupMenu (not served here), written from the callers in this tree: called members only.
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.RichEdit
{
    /// <summary>The context menu of a WPF rich edit control.</summary>
    public class RichEditPopupMenu : PopupMenu
    {
    }
}
