// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Popups.EditorPopupBase (not served here), written from the callers in this tree: called members only.
using System.Windows.Controls.Primitives;

namespace DevExpress.Xpf.Editors.Popups
{
    /// <summary>The drop-down of an editor.</summary>
    public class EditorPopupBase : Popup
    {
        public object PopupContent
        {
            get { return Child; }
            set { Child = value as System.Windows.UIElement; }
        }
    }
}
